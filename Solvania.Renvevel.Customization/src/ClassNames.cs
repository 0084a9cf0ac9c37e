/*
 * Collects a fixed set of identifier strings, each written as a GUID in braces, under named public
 * constants, so code elsewhere refers to them by name instead of repeating the literal text. Being
 * const, each value is copied into every caller's compiled code at build time, so a change here
 * only reaches callers that are rebuilt.
 */
namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// The class declares no instance members; its constants are read through the type name, as in
    /// ClassNames.kRibbon.
    /// </summary>
    public class ClassNames
    {
        public const string kCommandLine = "{1BBD169C-B8C1-11D3-AAD4-0060B00E7E77}";

        /// <summary>
        /// Unlike most entries here, this value uses lower-case hexadecimal letters; ordinary
        /// string equality in C# is case-sensitive, so comparing it with an upper-case form of the
        /// same text fails unless the comparison ignores case.
        /// </summary>
        public const string kProperties = "{8f696903-c751-11d2-8004-080009f8af1c}";

        public const string kDesignCenter = "{1F4B9C70-F4EB-11D2-A7E1-00A0CC5622F8}";

        public const string kSheetSet = "{B7E9CC9E-426A-4601-A7C4-C8DFCACC330C}";
        
        public const string kDbConnect = "{A6B2A138-E96F-4E11-8F0F-D25EE847EFAC}";

        public const string kToolPalettes = "{9C82EE11-7272-425B-B947-B4349A188588}";

        /// <summary>
        /// This value mixes upper-case and lower-case letters within one string, so it must be
        /// compared exactly as written or case-insensitively.
        /// </summary>
        public const string kInfoPalette = "{1DB6DC87-59AE-4d41-8D12-D78FD01530A2}";

        public const string kMarkupSet = "{6D9AC10C-1F36-4727-9931-9C4F5C005A63}";

        public const string kQuickCalc = "{81C32C23-6430-456d-A714-5F8CED3D9E22}";

        public const string kExternalReferences = "{DECE1E7E-C6AD-11D3-A83E-0060B00E7E77}";

        public const string kRenderSettings = "{D877E386-9804-476b-988D-C1E16E1413EC}";

        public const string kDashboard = "{5975c210-c72b-4e85-8e6b-6488e4c93376}";

        public const string kMaterials = "{11E034B2-3268-4d58-9806-97F00F8CDA3E}";

        public const string kVisualStyles = "{D7305BF6-B03F-46f4-9C40-68766FC63A1E}";

        public const string kLightList = "{04CDC6EC-B03F-40f8-9C80-A087C59ECA83}";

        public const string kSunProperties = "{3D353B50-B6CF-4a84-B312-8924FD21DA3F}";

        public const string kAttributeProperty = "{AD8E1771-99EB-48a8-B8A2-894422AF2530}";

        public const string kDynamicParameterProperty = "{18896B14-F200-471b-8DA7-92C9F882187E}";

        public const string kRibbon = "{7E323733-F1E8-47cf-92D5-1036FFC910AD}";

        public const string kLayerPropManager = "{DC17B6F6-D5C0-492b-B7AB-82E88D5B1AFC}";

        public const string kMaterialBrowser = "{63AE0C87-65EA-4457-8182-ABAA5DDB91BB}";

        public const string kMaterialEditor = "{83637156-ECD8-435a-82E0-B6D8DAEB05DF}";

        public const string kDesignFeed = "{061A2468-7D5E-4742-9501-D80ED3159F25}";

        public const string kBlocksPalette = "{76011352-3008-4CB6-BC43-D9178221AE6A}";

        public const string kCommandMacros = "{11DC8016-A585-4CFC-B930-2CAA6C1B3A57}";

        public const string kActivityInsights = "{AC763713-ED15-42DF-97D8-49E75D16A5AF}";

        public const string kActivityInsightsStartPage = "{D46A5B26-5E61-45DE-BB7E-68AC2BA65151}";

        public const string kShareView = "{0FBE20C3-RD68-48E1-B8D4-543ACC1B6371}";

        public const string kPerfAnalyzer = "{BAEC9463-BD92-4484-8A8E-F9AC9D89A5A8}";

        public const string kPushtoAutodeskDocs = "{FA8E5DF9-B50D-4A3A-B49B-13E121A80C8A}";

        public const string kAutodeskAssistant = "{E9599738-17E6-4C73-9563-414F556982F0}";

        public const string kTracePalette = "{0511256C-847A-448E-83A1-1E94EDC93BC8}";
    }
}
