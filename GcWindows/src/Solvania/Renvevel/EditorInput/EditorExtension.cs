using System;
using System.Drawing;
using System.Windows.Forms;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using AcGePoint3d = Solvania.Renvevel.Geometry.Point3d;

namespace Solvania.Renvevel.EditorInput
{
	public static class EditorExtension
	{

		/// <summary>
		/// Gets the viewport number based on a given screen point.
		/// </summary>
		public static int GetViewportNumber(this Editor editor, Point point)
		{
			if (editor == null)
			{
				throw new ArgumentNullException();
			}
			System.Windows.Point point2 = Solvania.Renvevel.ApplicationServices.Application.ToSystemWindowsPoint(point);
			return editor.GetViewportNumber(point2);
		}

		/// <summary>
		/// Converts a 3d point to a 2d screen point.
		/// </summary>
		public static Point PointToScreen(this Editor editor, AcGePoint3d pt, int viewportNumber)
		{
			if (editor == null)
			{
				throw new ArgumentNullException();
			}
			return Solvania.Renvevel.ApplicationServices.Application.ToSystemDrawingPoint(editor.PointToScreen(pt, viewportNumber));
		}

		/// <summary>
		/// Converts 2D screen point to 3D point.
		/// </summary>
		public static AcGePoint3d PointToWorld(this Editor editor, Point pt, int viewportNumber)
		{
			if (editor == null)
			{
				throw new ArgumentNullException();
			}
			System.Windows.Point point = Solvania.Renvevel.ApplicationServices.Application.ToSystemWindowsPoint(pt);
			return editor.PointToWorld(point, viewportNumber);
		}

		/// <summary>converts 2D screen point to 3D point.</summary>
		public static AcGePoint3d PointToWorld(this Editor editor, Point pt)
		{
			if (editor == null)
			{
				throw new ArgumentNullException();
			}
			System.Windows.Point point = Solvania.Renvevel.ApplicationServices.Application.ToSystemWindowsPoint(pt);
			return editor.PointToWorld(point);
		}

		/// <summary>Starts the user interaction.</summary>
		/// <param name="editor">The editor.</param>
		/// <param name="modalForm">The modal form.</param>
		public static EditorUserInteraction StartUserInteraction(this Editor editor, Control modalForm)
		{
			if (editor == null)
			{
				throw new ArgumentNullException();
			}

			IntPtr hWnd = modalForm.Handle;
			return editor.StartUserInteraction(hWnd);
		}
	}
}
