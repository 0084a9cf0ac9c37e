/*
 * Declares a WPF user control that draws a color ramp for one of three modes: elevation, intensity
 * or classification. Its data lives in RangeList, a list of ColorRange entries that starts with
 * two items, and callers add, replace, clear, redistribute or rebalance entries and then redraw
 * the ramp as a gradient or as segments. Static DependencyProperty fields back the public
 * settings: color count, both gradient flags, display mode, end colors, range bounds, the color
 * array and percent display. A user selects an entry by index, either through SelectColor, through
 * the rectangle mouse handlers or through MenuClick. ChangeColorLast is a shortcut that selects
 * the final entry.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
	public class ColorRamp : UserControl
	{
        /// <summary>
        /// The members take the values 0, 1 and 2 in this order. PointCloud.Ckind lists its
        /// stylization kinds with intensity first, so a position in that list does not line up with
        /// a value of this enum.
        /// </summary>
        public enum RampType
        {
            kElevation,
            kIntensity,
            kClassification
        }
    
        /// <summary>
        /// Each control gets its own list, seeded with two ColorRange objects made by the
        /// parameterless constructor. As a public field it can be edited or replaced directly,
        /// bypassing the control's own methods.
        /// </summary>
        public List<ColorRange> RangeList = new List<ColorRange> {
           new ColorRange(),
           new ColorRange() 
        };

        /// <summary>
        /// These fields are neither readonly nor initialized here, so each one holds null until
        /// something assigns it.
        /// </summary>
        public static DependencyProperty NumColorsProperty;
        public static DependencyProperty UserIsGradientProperty;
        public static DependencyProperty IsGradientProperty;
        public static DependencyProperty DisplayModeProperty;
        public static DependencyProperty MaxColorProperty;
        public static DependencyProperty MinColorProperty;
        public static DependencyProperty MaxRangeValueProperty;
        public static DependencyProperty MinRangeValueProperty;
        public static DependencyProperty ColorsProperty;
        public static DependencyProperty ShowPercentProperty;

        static ColorRamp()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public ColorRamp()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void Init()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// AtIndex defaults to -1 when a caller gives no position.
        /// </summary>
        public void AddListItem(ColorRange range, int AtIndex = -1)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void ReplaceColor(Color color, int AtIndex)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void ReplaceColorList(List<ColorRange> NewList)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void ClearColorList()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void UpdateRamp()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void SetRampGradient()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void SetRampSegmented()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void RemoveRamp()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public void RedistributeColors()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void FindNewRangeValues(ref ColorRange range, int nAtIndex)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void RebalanceRanges()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// The pct argument defaults to 0.5 when omitted.
        /// </summary>
        protected Color FindColorBetween(Color color1, Color color2, double pct = 0.5)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// The delta argument defaults to 0, so a call with only an index passes no offset.
        /// </summary>
        public void SelectColor(int nIndex, int delta = 0)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        public Color GetColorAt(int nIndex)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Only forwards to the base implementation; the override adds no behavior of its own. The
        /// same holds for OnMouseLeave.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
        }
        protected void OnRectangleMouseEnter(object sender, RoutedEventArgs e)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void OnRectangleMouseLeave(object sender, RoutedEventArgs e)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        protected void OnRectangleMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public int NumColors
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public bool IsGradient
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public bool UserIsGradient
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public RampType DisplayMode
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public Color MaxColor
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public Color MinColor
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public double MaxRangeValue
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public double MinRangeValue
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public Color[] Colors
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public bool ShowPercent
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public void MenuClick(object sender, RoutedEventArgs e)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

     
        /// <summary>
        /// Passes RangeList.Count - 1. With the initial two entries that is SelectColor(1). On an
        /// empty list it passes -1.
        /// </summary>
        public void ChangeColorLast() => SelectColor(RangeList.Count - 1);
    }
}
