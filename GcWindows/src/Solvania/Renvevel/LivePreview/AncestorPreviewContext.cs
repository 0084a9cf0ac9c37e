/*
 * Declares a XAML markup extension type for the live preview namespace, deriving from
 * MarkupExtension.
 */
using System;
using System.Windows.Markup;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.LivePreview;

public class AncestorPreviewContext:MarkupExtension

{
	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		throw new Exception(ErrorStatus.NotImplementedYet);
	}
}
