namespace Solvania.Renvevel.LivePreview
{
    /// <summary>
    /// A 'reference' to a C# package, used of live preview dispatching and evaluation.
    /// </summary>
    public class AssemblyReference
    {
        /// <summary>
        /// The namespace to use when searching for evaluator rules.
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// Full filepath to the .dll that contains this namespace.
        /// </summary>
        public string Assembly { get; set; }     
    }
}
