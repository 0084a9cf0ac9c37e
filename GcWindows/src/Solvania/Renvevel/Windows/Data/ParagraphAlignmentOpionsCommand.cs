/*
 * Declares a command deriving from IPECommandBase that overrides only Execute, so everything else
 * about the command comes from the base class.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Windows.Input;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class ParagraphAlignmentOpionsCommand : IPECommandBase {
        public ParagraphAlignmentOpionsCommand() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// parameter is the command parameter supplied by whatever invokes the command.
        /// </summary>
        public override void Execute(Object parameter) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
