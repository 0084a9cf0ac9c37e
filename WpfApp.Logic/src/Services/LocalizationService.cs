using System.Globalization;
using CppBridge;

namespace WpfApp.Services
{
    /// <summary>The texts the licence manager shows.</summary>
    public interface ILocalizationService
    {
        string GetMessage(string key, string defaultText);
        string GetErrorMessage(ManagedGlmResult result);
        string GetProductName(string product);
        string GetEdition(string edition);
        /// <param name="language">A language code such as zh-CN.</param>
        string GetLanguage(string language);
        /// <summary>The message shown when no licence serves this product, language and edition.</summary>
        string TransformUnauthorizedTips(string product, string language, string edition);
    }

    /// <summary>
    /// The program's texts are its default texts (the ones each caller passes with the message key);
    /// language codes are shown by their native names.
    /// </summary>
    public class LocalizationService : ILocalizationService
    {
        public string GetMessage(string key, string defaultText)
        {
            return defaultText;
        }

        public string GetErrorMessage(ManagedGlmResult result)
        {
            return result.ToString();
        }

        public string GetProductName(string product)
        {
            return product;
        }

        /// <summary>"N/A" stands for a product without editions and is shown as nothing.</summary>
        public string GetEdition(string edition)
        {
            return edition == "N/A" ? "" : edition;
        }

        public string GetLanguage(string language)
        {
            try
            {
                return CultureInfo.GetCultureInfo(language).NativeName;
            }
            catch (CultureNotFoundException)
            {
                return language;
            }
        }

        public string TransformUnauthorizedTips(string product, string language, string edition)
        {
            string format = GetMessage("IDC_ACTIVATE_UNAUTHORIZED", "许可不适用于当前产品：{0} {1}（{2}）。");
            return string.Format(format, product, edition, language);
        }
    }
}
