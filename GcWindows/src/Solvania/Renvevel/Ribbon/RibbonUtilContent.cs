/*
 * Declares ribbon content settings, a rule type for markup and a notifier that follows the
 * SHOWNEWSTATE system variable. Rule is marked for XAML so that element content fills its Content
 * string. It carries a Uid, display name, theme, tab list and Trigger flags, where Selection and
 * SystemVariable can combine into 3. ShowNewHighlights subscribes at construction to the UI
 * binding for SHOWNEWSTATE and rereads the variable on every change. It raises PropertyChanged for
 * HighlightsVisible only when the boolean reading differs from the cached one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Markup;

namespace Solvania.Renvevel.Ribbon;

public static class RibbonUtilContent
{
    /// <summary>
    /// Gets a value indicating whether this instance is online DWG synchronize available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is online DWG synchronize available; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool IsOnlineDwgSyncAvailable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is sample local available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is sample local available; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool IsSampleLocalAvailable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is sample online available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is sample online available; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool IsSampleOnlineAvailable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is sample available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is sample available; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool IsSampleAvailable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the name of the about product.
    /// </summary>
    /// <value>
    /// The name of the about product.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string AboutProductName
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the name of the company.
    /// </summary>
    /// <value>
    /// The name of the company.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string CompanyName
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is performance analyzer available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is performance analyzer available; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool IsPerfAnalyzerAvailable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is adp available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is adp available; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool IsAdpAvailable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the connect with product.
    /// </summary>
    /// <value>
    /// The connect with product.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string ConnectWithProduct
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the product on the web.
    /// </summary>
    /// <value>
    /// The product on the web.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string ProductOnTheWeb
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the product on youtube.
    /// </summary>
    /// <value>
    /// The product on youtube.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string ProductOnYouTube
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the product on facebook.
    /// </summary>
    /// <value>
    /// The product on facebook.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string ProductOnFacebook
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the product on twitter.
    /// </summary>
    /// <value>
    /// The product on twitter.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string ProductOnTwitter
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the product on automatic cad blog.
    /// </summary>
    /// <value>
    /// The product on automatic cad blog.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string ProductOnAutoCADBlog
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the autodesk subscription center.
    /// </summary>
    /// <value>
    /// The autodesk subscription center.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string AutodeskSubscriptionCenter
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the autodesk hardware certification.
    /// </summary>
    /// <value>
    /// The autodesk hardware certification.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string AutodeskHardwareCertification
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [new highlights avaliable].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [new highlights avaliable]; otherwise, <c>false</c>.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static bool NewHighlightsAvaliable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        set
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets the is highlights avaliable.
    /// </summary>
    /// <value>
    /// The is highlights avaliable.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static HighlightVisibility IsHighlightsAvaliable
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    /// <summary>
    /// Gets or sets the show new highlights.
    /// </summary>
    /// <value>
    /// The show new highlights.
    /// </value>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static ShowNewHighlights ShowNewHighlights
    {
        get
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        set
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
/// <summary>
/// Gets or sets the Rule item.
/// </summary>
[ContentProperty("Content")]
public class Rule
{
    /// <summary>
    /// Initializes a new instance of the Rule class.
    /// </summary>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception"></exception>
    public Rule()
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Initializes a new instance of the Rule class.
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="displayName"></param>
    /// <param name="activate"></param>
    /// <param name="theme"></param>
    /// <param name="trigger"></param>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception"></exception>
    public Rule(string uid, string displayName, bool activate, string theme, int trigger)
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Gets or sets the Activate value.
    /// </summary>
    public bool Activate { get; set; }

    /// <summary>
    /// Gets or sets the Content value.
    /// </summary>
    public string Content { get; set; }

    /// <summary>
    /// Gets or sets the DisplayName value.
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// Gets or sets the Theme value.
    /// </summary>
    public string Theme { get; set; }

    /// <summary>
    /// Gets or sets the Uid value.
    /// </summary>
    public string Uid { get; set; }

    /// <summary>
    /// Gets or sets the Tabs value.
    /// </summary>
    public List<string> Tabs { get; private set; }

    /// <summary>
    /// Gets or sets the Trigger value.
    /// </summary>
    public TriggerCondition Trigger { get; set; }

    /// <summary>
    /// Enumeration for Condition values.
    /// </summary>
    [Flags]
    public enum TriggerCondition
    {
        /// <summary>
        /// Specifies the Selection.
        /// </summary>
        Selection = 0x01,
        /// <summary>
        /// Specifies the SystemVariable.
        /// </summary>
        SystemVariable = 0x02,
    }
}
/// <summary>
/// Implements INotifyPropertyChanged so that bound WPF elements refresh when the cached flag flips.
/// </summary>
public class ShowNewHighlights : INotifyPropertyChanged
{
    /// <summary>
    /// The binding object listened to through PropertyChangedEventManager, which holds this
    /// instance only weakly, so no finalizer is needed to detach the handler.
    /// </summary>
    private Solvania.Renvevel.Windows.Data.SystemVariable ShowState;
    /// <summary>
    /// Starts at false, so a first reading of true raises a notification while a first reading of
    /// false stays silent.
    /// </summary>
    private bool showHighlights = false;

    public event PropertyChangedEventHandler PropertyChanged;

    public ShowNewHighlights()
    {
        // If the lookup by name yields null, no handler is attached and this instance never raises
        // PropertyChanged.
        ShowState = Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["SHOWNEWSTATE"];
        if (ShowState != null)
        {
            PropertyChangedEventManager.AddHandler(ShowState, ShowNewStateSystemVariableChanged, string.Empty);
        }
    }
    public bool HighlightsVisible
    {
        get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    /// <summary>
    /// The caller passes the name explicitly, because CallerMemberName would otherwise fill in the
    /// handler's own method name.
    /// </summary>
    private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
    {
        // With no subscribers, the notification is dropped.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Ignores sender and e and rereads the variable itself, so any notification from the binding,
    /// whatever property it names, triggers a fresh read. The optional parameters also allow
    /// calling it with no arguments.
    /// </summary>
    private void ShowNewStateSystemVariableChanged(object sender = null, PropertyChangedEventArgs e = null)
    {
        // The variable is read under the name *SHOWNEWSTATE as written; a null result changes
        // nothing.
        var value = Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable("*SHOWNEWSTATE");
        // Convert.ToBoolean turns any nonzero number into true and zero into false, so readings 0,
        // 1 and 2 give false, true and true, and a change from 1 to 2 raises nothing. A string
        // that is not a boolean literal throws FormatException.
        if (value != null && showHighlights != Convert.ToBoolean(value))
        {
            showHighlights = Convert.ToBoolean(value);
            // Notifies under the HighlightsVisible name so that bindings on that property query it
            // again.
            NotifyPropertyChanged("HighlightsVisible");
        }
    }
}
