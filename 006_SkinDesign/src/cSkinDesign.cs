using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SkinDesign
{
    /// <summary>
    /// Static library for the elements to get a Look and Feel
    /// </summary>
    public static class cSkinDesign
    {
        /// <summary>
        /// Public class for setting each corner independently (for rounded corners)
        /// </summary>
        public class cCornerMask
        {
            /// <summary>
            /// Constructor for inizializing the corners
            /// </summary>
            public cCornerMask() { }

            /// <summary>
            /// Constructor for inizializing the corners
            /// </summary>
            /// <param name="_r1">radius top left</param>
            /// <param name="_r2">radius top right</param>
            /// <param name="_r3">radius bottom right</param>
            /// <param name="_r4">radius bottom left</param>
            /// <param name="_round_corners">true: rounded corners, false: linear corners</param>
            public cCornerMask(float _r1, float _r2, float _r3, float _r4, bool _round_corners)
            {
                // Radii are corner sizes in pixels, ordered clockwise from the top-left, and used
                // as given.
                r1 = _r1;
                r2 = _r2;
                r3 = _r3;
                r4 = _r4;
                // true selects Bezier-rounded corners in RoundRect; false selects straight
                // chamfers in OctaRect.
                round_rect = _round_corners;
            }

            /// <summary>
            /// Public variable for the corner radius top left
            /// </summary>
            public float r1;

            /// <summary>
            /// Public variable for the corner radius top right
            /// </summary>
            public float r2;

            /// <summary>
            /// Public variable for the corner radius bottom right
            /// </summary>
            public float r3;

            /// <summary>
            /// Public variable for the corner radius bottom left
            /// </summary>
            public float r4;

            /// <summary>
            /// Public variable for the corner type (true: rounded corners, false: linear corners)
            /// </summary>
            public bool round_rect;
        };

        /// <summary>
        /// Public constant for the minimum height of the DLabelProgress control
        /// </summary>
        public const int ProgressMinimumHeigth = 14;

        /// <summary>
        /// Public constant for the text margin of the DlabelProgress control
        /// </summary>
        public const int ProgressTextMargin = 2;

        /// <summary>
        /// Public constant for the text offset of the DLabelProgress control
        /// </summary>
        public const int ProgressTextOffset = 0;

        /// <summary>
        /// Public constant for the corner radius of the DLabelProgress control
        /// </summary>
        public const int ProgressRadius = 0;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DLabelProgress control
        /// </summary>
        public const byte ProgressBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight 
        /// </summary>
        public const byte ProgressHighlightStartAlpha = 60;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight 
        /// </summary>
        public const byte ProgressHighlightStopAlpha = 12;

        /// <summary>
        /// Public constant for the Alpha to be used on the base color of the background color of the DLabelProgress control
        /// </summary>
        public const byte ProgressFillBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the fill
        /// </summary>
        public const byte ProgressFillHighlightStartAlpha = 200;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the fill
        /// </summary>
        public const byte ProgressFillHighlightStopAlpha = 20;

        /// <summary>
        /// Public constant for the minimum height of the DTrackBar control
        /// </summary>
        public const int SliderMinimumHeight = 24;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DTrackBar control
        /// </summary>
        public const byte SliderBaseAlpha = 127;

        /// <summary>
        /// Public constant for the minimum height of the title control
        /// </summary>
        public const int TitleMinimumHeigth = 18;

        /// <summary>
        /// Public constant for the text margin of the title control
        /// </summary>
        public const int TitleTextMargin = 2;

        /// <summary>
        /// Public constant for the text offset of the title control
        /// </summary>
        public const int TitleTextOffset = 0;

        /// <summary>
        /// Public constant for the corner radius of the title control
        /// </summary>
        public const int TitleRadius = 0;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the title control
        /// </summary>
        public const byte TitleBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the title
        /// </summary>
        public const byte TitleHighlightStartAlpha = 90;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the title
        /// </summary>
        public const byte TitleHighlightStopAlpha = 10;

        /// <summary>
        /// Public constant for the minimum height of the DTabBar control
        /// </summary>
        public const int TabBarMinimumHeight = 18;

        /// <summary>
        /// Public constant for the text margin of the DTabBar control
        /// </summary>
        public const int TabBarTextMargin = 2;

        /// <summary>
        /// Public constant for the text offset of the DTabBar control
        /// </summary>
        public const int TabBarTextOffset = 4;

        /// <summary>
        /// Public constant for the corner radius of the DTabBar control
        /// </summary>
        public const int TabBarRadius = 3;

        /// <summary>
        /// Public constant for the corner radius of the DTabBar control of the active element
        /// </summary>
        public const int TabBarActiveRadius = 6;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DTabBar control
        /// </summary>
        public const byte TabBarBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the DTabBar control
        /// </summary>
        public const byte TabBarHighlightStartAlpha = 90;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the DTabBar control
        /// </summary>
        public const byte TabBarHighlightStopAlpha = 10;

        /// <summary>
        /// Public constant for the minimum width of the DCheckBox control
        /// </summary>
        public const int CheckBoxMinimumWidth = 16;

        /// <summary>
        /// Public constant for the minimum height of the DCheckBox control
        /// </summary>
        public const int CheckBoxMinimumHeight = 16;

        /// <summary>
        /// Public constant for the text margin of the DCheckBox control
        /// </summary>
        public const int CheckBoxTextMargin = 2;

        /// <summary>
        /// Public constant for the text offset of the DCheckBox control
        /// </summary>
        public const int CheckBoxTextOffset = 0;

        /// <summary>
        /// Public constant for the corner radius of the DCheckBox control
        /// </summary>
        public const int CheckBoxRadius = 2;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DCheckBox control
        /// </summary>
        public const byte CheckBoxBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the DCheckBox control
        /// </summary>
        public const byte CheckBoxHighlightStartAlpha = 110;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the DCheckBox control
        /// </summary>
        public const byte CheckBoxHighlightStopAlpha = 12;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DCheckBox control
        /// </summary>
        public const byte CheckBoxBasePressedAlpha = 204;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the DCheckBox control
        /// </summary>
        public const byte CheckBoxHighlighPressedStartAlpha = 60;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the DCheckBox control
        /// </summary>
        public const byte CheckBoxHighlighPressedStopAlpha = 12;

        /// <summary>
        /// Public constant for the minimum height of the DButton control
        /// </summary>
        public const int ButtonMinimumHeight = 24;

        /// <summary>
        /// Public constant for the text margin of the DButton control
        /// </summary>
        public const int ButtonTextMargin = 6;

        /// <summary>
        /// Public constant for the text offset of the DButton control
        /// </summary>
        public const int ButtonTextOffset = 0;

        /// <summary>
        /// Public constant for the corner radius of the DButton control
        /// </summary>
        public const int ButtonRadius = 2;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DButton control
        /// </summary>
        public const byte ButtonBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the DButton control
        /// </summary>
        public const byte ButtonHighlightStartAlpha = 150;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the DButton control
        /// </summary>
        public const byte ButtonHighlightStopAlpha = 12;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DButton control
        /// </summary>
        public const byte ButtonBasePressedAlpha = 204;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the DButton control
        /// </summary>
        public const byte ButtonHighlighPressedStartAlpha = 60;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the DButton control
        /// </summary>
        public const byte ButtonHighlighPressedStopAlpha = 12;

        /// <summary>
        /// Public constant for the corner radius of the DPanel control
        /// </summary>
        public const int PanelRadius = 0;

        /// <summary>
        /// Public constant for the Alpha to be used on the base colors of the DPanel control
        /// </summary>
        public const byte PanelBaseAlpha = 127;

        /// <summary>
        /// Public constant for the Alpha to be used on the start color of the highlight on the DPanel control
        /// </summary>
        public const byte PanelHighlightStartAlpha = 60;

        /// <summary>
        /// Public constant for the Alpha to be used on the stop color of the highlight on the DPanel control
        /// </summary>
        public const byte PanelHighlightStopAlpha = 12;

        /// <summary>
        /// Public variable for the gray composite of the stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GREY_LIGHT_LIGHT = Color.FromArgb(212, 208, 200);

        /// <summary>
        /// Public variable for the gray composite of the stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GREY_LIGHT = Color.FromArgb(152, 148, 140);

        /// <summary>
        /// Public variable for the gray composite of the stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GREY = Color.FromArgb(142, 138, 130);

        /// <summary>
        /// Public variable for the gray composite of the stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GREY_DARK = Color.FromArgb(122, 118, 110);

        /// <summary>
        /// Public variable for the gray composite of the stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_DISABLED_GREY = Color.FromArgb(128, 128, 128);

        /// <summary>
        /// Public variable for the glow composite of the start and stop color of the glow on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GLOW_LIGHT = Color.FromArgb(128, 255, 250, 240);

        /// <summary>
        /// Public variable for the glow composite of the start and stop color of the glow on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GLOW = Color.FromArgb(128, 245, 240, 230);

        /// <summary>
        /// Public variable for the glow composite of the start and stop color of the glow on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_GLOW_DARK = Color.FromArgb(128, 235, 230, 220);

        /// <summary>
        /// Public variable for the highlights composite of the start and stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_HIGHLIGHT = Color.FromArgb(255, 243, 235, 220);

        /// <summary>
        /// Public variable for the highlights composite of the start and stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_HIGHLIGHT_DARK = Color.FromArgb(255, 213, 205, 190);

        /// <summary>
        /// Public variable for the highlights composite of the start and stop color of the highlight on the DProgressBar control
        /// </summary>
        public static Color BRAVILIX_HIGHLIGHT_DARK_DARK = Color.FromArgb(255, 203, 195, 180);

        /// <summary>
        /// Public variable for the background composite of the start color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressBaseStartColor = new SolidBrush(Color.FromArgb(92, 88, 80));

        /// <summary>
        /// Public variable for the background composite of the stop color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressBaseStopColor = new SolidBrush(Color.FromArgb(112, 108, 100));

        /// <summary>
        /// Public variable for the start color of the highlight on the DLabelProgress control
        /// </summary>
        public static Color ProgressHighlightStartColor = Color.FromArgb(52, 48, 40);

        /// <summary>
        /// Public variable for the stop color of the highlight on the DLabelProgress control
        /// </summary>
        public static Color ProgressHighlightStopColor = Color.FromArgb(52, 48, 40);

        /// <summary>
        /// Public variable for the background composite of the start color of the background color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressFillBaseStartColor = new SolidBrush(Color.NavajoWhite);

        /// <summary>
        /// Public variable for the background composite of the stop color of the background color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressFillBaseStopColor = new SolidBrush(Color.NavajoWhite);

        /// <summary>
        /// Public variable for the low level background composite of the start color of the background color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressFillLowLevelBaseStartColor = new SolidBrush(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the low level background composite of the stop color of the background color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressFillLowLevelBaseStopColor = new SolidBrush(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the start color of the highlight on the foreground color of the DLabelProgress control
        /// </summary>
        public static Color ProgressFillHighlightStartColor = Color.FromArgb(92, 88, 80);

        /// <summary>
        /// Public variable for the stop color of the highlight on the foreground color of the DLabelProgress control
        /// </summary>
        public static Color ProgressFillHighlightStopColor = Color.FromArgb(92, 88, 80);

        /// <summary>
        /// Public variable for the start color of the glow on the DLabelProgress control
        /// </summary>
        public static Color ProgressGlowStartColor = BRAVILIX_GLOW_LIGHT;

        /// <summary>
        /// Public variable for the stop color of the glow on the DLabelProgress control
        /// </summary>
        public static Color ProgressGlowStopColor = BRAVILIX_GLOW;

        /// <summary>
        /// Public variable for the inline of the DLabelProgress control
        /// </summary>
        public static Pen ProgressInlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the inline of the DLabelProgress control
        /// </summary>
        public static Pen ProgressDisabledInlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the outline of the DLabelProgress control
        /// </summary>
        public static Pen ProgressOutlineColor = new Pen(BRAVILIX_GREY_DARK);

        /// <summary>
        /// Public variable for the outline of the DLabelProgress control
        /// </summary>
        public static Pen ProgressDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressTextColor = new SolidBrush(Color.Black);

        /// <summary>
        /// Public variable for the text color of the DLabelProgress control
        /// </summary>
        public static SolidBrush ProgressDisabledTextColor = new SolidBrush(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text font of the DLabelProgress control
        /// </summary>
        public static Font ProgressFont = new Font("MS Sans Serif", 7);

        /// <summary>
        /// Public variable for the start color of the glow on the DProgressBar control
        /// </summary>
        public static Color SliderGlowStartColor = BRAVILIX_GLOW;

        /// <summary>
        /// Public variable for the stop color of the glow on the DProgressBar control
        /// </summary>
        public static Color SliderGlowStopColor = BRAVILIX_GLOW_DARK;

        /// <summary>
        /// Public variable for the inline of the DTrackBar control
        /// </summary>
        public static Pen SliderInlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the inline of the DTrackBar control
        /// </summary>
        public static Pen SliderDisabledInlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the outline of the DTrackBar control
        /// </summary>
        public static Pen SliderOutlineColor = new Pen(BRAVILIX_GREY_DARK);

        /// <summary>
        /// Public variable for the outline of the DTrackBar control
        /// </summary>
        public static Pen SliderDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the background composite of the start color of the title control
        /// </summary>
        public static SolidBrush TitleBaseStartColor = new SolidBrush(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the background composite of the stop color of the title control
        /// </summary>
        public static SolidBrush TitleBaseStopColor = new SolidBrush(BRAVILIX_GREY_LIGHT);

        /// <summary>
        /// Public variable for the start color of the highlight on the title control
        /// </summary>
        public static Color TitleHighlightStartColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the stop color of the highlight on the title control
        /// </summary>
        public static Color TitleHighlightStopColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the start color of the glow on the title control
        /// </summary>
        public static Color TitleGlowStartColor = Color.FromArgb(192, BRAVILIX_GLOW_LIGHT);

        /// <summary>
        /// Public variable for the stop color of the glow on the title control
        /// </summary>
        public static Color TitleGlowStopColor = Color.FromArgb(192, BRAVILIX_GLOW);

        /// <summary>
        /// Public variable for the inline of the title control
        /// </summary>
        public static Pen TitleInlineColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the inline of the title control when highlighted
        /// </summary>
        public static Pen TitleInlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT_DARK_DARK);

        /// <summary>
        /// Public variable for the inline of the title control
        /// </summary>
        public static Pen TitleDisabledInlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the outline of the title control
        /// </summary>
        public static Pen TitleOutlineColor = new Pen(BRAVILIX_GREY_DARK);

        /// <summary>
        /// Public variable for the outline of the title control when highlighted
        /// </summary>
        public static Pen TitleOutlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the outline of the title control
        /// </summary>
        public static Pen TitleDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text color of the title control
        /// </summary>
        public static SolidBrush TitleTextColor = new SolidBrush(Color.Black);

        /// <summary>
        /// Public variable for the text color of the title control
        /// </summary>
        public static SolidBrush TitleDisabledTextColor = new SolidBrush(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text font of the title control
        /// </summary>
        public static Font TitleFont = new Font("MS Sans Serif", 7);

        /// <summary>
        /// Public variable for the text font of the title control when it is a form
        /// </summary>
        public static Font TitleFormFont = new Font("MS Sans Serif", 8, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Public variable for the background composite of the start color of the DTabBar control
        /// </summary>
        public static SolidBrush TabBarBaseStartColor = new SolidBrush(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the background composite of the stop color of the DTabBar control
        /// </summary>
        public static SolidBrush TabBarBaseStopColor = new SolidBrush(BRAVILIX_GREY_LIGHT);

        /// <summary>
        /// Public variable for the start color of the highlight on the DTabBar control
        /// </summary>
        public static Color TabBarHighlightStartColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the stop color of the highlight on the DTabBar control
        /// </summary>
        public static Color TabBarHighlightStopColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the start color of the glow on the DTabBar control
        /// </summary>
        public static Color TabBarGlowStartColor = Color.FromArgb(192, BRAVILIX_GLOW_LIGHT);

        /// <summary>
        /// Public variable for the stop color of the glow on the DTabBar control
        /// </summary>
        public static Color TabBarGlowStopColor = Color.FromArgb(192, BRAVILIX_GLOW);

        /// <summary>
        /// Public variable for the inline of the DTabBar active control
        /// </summary>
        public static Pen TabBarInlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the inline of the DTabBar active control when highlighted
        /// </summary>
        public static Pen TabBarInlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT_DARK_DARK);

        /// <summary>
        /// Public variable for the inline of the DTabBar control
        /// </summary>
        public static Pen TabBarDisabledInlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the outline of the DTabBar control
        /// </summary>
        public static Pen TabBarOutlineColor = new Pen(BRAVILIX_GREY_DARK);

        /// <summary>
        /// Public variable for the outline of the DTabBar control when highlighted
        /// </summary>
        public static Pen TabBarOutlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the outline of the DTabBar control
        /// </summary>
        public static Pen TabBarDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text color of the DTabBar control
        /// </summary>
        public static SolidBrush TabBarTextColor = new SolidBrush(Color.Black);

        /// <summary>
        /// Public variable for the text color of the DTabBar control
        /// </summary>
        public static SolidBrush TabBarDisabledTextColor = new SolidBrush(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text font of the DTabBar control
        /// </summary>
        public static Font TabBarFont = new Font("Tahoma", 7, System.Drawing.FontStyle.Regular);

        /// <summary>
        /// Public variable for the text font of the DTabBar control when active
        /// </summary>
        public static Font TabBarActiveFont = new Font("Tahoma", 8, System.Drawing.FontStyle.Regular);

        /// <summary>
        /// Public variable for the background composite of the start color of the DCheckBox control
        /// </summary>
        public static SolidBrush CheckBoxBaseStartColor = new SolidBrush(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the background composite of the stop color of the DCheckBox control
        /// </summary>
        public static SolidBrush CheckBoxBaseStopColor = new SolidBrush(BRAVILIX_GREY_LIGHT);

        /// <summary>
        /// Public variable for the start color of the highlight on the DCheckBox control
        /// </summary>
        public static Color CheckBoxHighlightStartColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the stop color of the highlight on the DCheckBox control
        /// </summary>
        public static Color CheckBoxHighlightStopColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the start color of the glow on the DCheckBox control
        /// </summary>
        public static Color CheckBoxGlowStartColor = Color.FromArgb(255, BRAVILIX_GLOW_LIGHT);

        /// <summary>
        /// Public variable for the stop color of the glow on the DCheckBox control
        /// </summary>
        public static Color CheckBoxGlowStopColor = Color.FromArgb(255, BRAVILIX_GLOW_DARK);

        /// <summary>
        /// Public variable for the inline of the DCheckBox control when highlighted
        /// </summary>
        public static Pen CheckBoxInlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT_DARK_DARK);

        /// <summary>
        /// Public variable for the inline of the DCheckBox control when pressed
        /// </summary>
        public static Pen CheckBoxInlinePressedColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the inline of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineCheckedColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the inline pixel 1 of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineChecked1Color = new Pen(Color.FromArgb(230, 225, 217));

        /// <summary>
        /// Public variable for the inline pixel 2 of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineChecked2Color = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the inline pixel 3 of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineChecked3Color = new Pen(Color.FromArgb(190, 185, 177));

        /// <summary>
        /// Public variable for the inline pixel 4 of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineChecked4Color = new Pen(Color.FromArgb(170, 165, 157));

        /// <summary>
        /// Public variable for the inline pixel 5 of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineChecked5Color = new Pen(Color.FromArgb(140, 135, 127));

        /// <summary>
        /// Public variable for the inline pixel 6 of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxInlineChecked6Color = new Pen(Color.FromArgb(122, 118, 110));

        /// <summary>
        /// Public variable for the inline of the DCheckBox control when unchecked
        /// </summary>
        public static Pen CheckBoxInlineUncheckedColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the inline of the DCheckBox control when checked
        /// </summary>
        public static Pen CheckBoxDisabledInlineCheckedColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the inline of the DCheckBox control when unchecked
        /// </summary>
        public static Pen CheckBoxDisabledInlineUncheckedColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the outline of the DCheckBox control
        /// </summary>
        public static Pen CheckBoxOutlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the outline of the DCheckBox control when highlighted
        /// </summary>
        public static Pen CheckBoxOutlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the outline of the DCheckBox control
        /// </summary>
        public static Pen CheckBoxDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the focus of the DCheckBox control
        /// </summary>
        public static Pen CheckBoxFocusColor = new Pen(Color.FromArgb(100, BRAVILIX_DISABLED_GREY));

        /// <summary>
        /// Public variable for the text color of the DCheckBox control
        /// </summary>
        public static SolidBrush CheckBoxTextColor = new SolidBrush(Color.Black);

        /// <summary>
        /// Public variable for the text color of the DCheckBox control
        /// </summary>
        public static SolidBrush CheckBoxDisabledTextColor = new SolidBrush(Color.FromArgb(82, 82, 82));

        /// <summary>
        /// Public variable for the text font of the DCheckBox control
        /// </summary>
        public static Font CheckBoxFont = new Font("MS Sans Serif", 8);

        /// <summary>
        /// Public variable for the text font of the DCheckBox control
        /// </summary>
        public static Font CheckBoxDisabledFont = new Font("MS Sans Serif", 8, System.Drawing.FontStyle.Regular);

        /// <summary>
        /// Public variable for the background composite of the start color of the DButton control
        /// </summary>
        public static SolidBrush ButtonBaseStartColor = new SolidBrush(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the background composite of the stop color of the DButton control
        /// </summary>
        public static SolidBrush ButtonBaseStopColor = new SolidBrush(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the start color of the highlight on the DButton control
        /// </summary>
        public static Color ButtonHighlightStartColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the stop color of the highlight on the DButton control
        /// </summary>
        public static Color ButtonHighlightStopColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the start color of the glow on the DButton control
        /// </summary>
        public static Color ButtonGlowStartColor = BRAVILIX_GLOW;

        /// <summary>
        /// Public variable for the stop color of the glow on the DButton control
        /// </summary>
        public static Color ButtonGlowStopColor = BRAVILIX_GLOW_DARK;

        /// <summary>
        /// Public variable for the inline of the DButton control
        /// </summary>
        public static Pen ButtonInlineColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the inline of the DButton control when highlighted
        /// </summary>
        public static Pen ButtonInlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT_DARK);

        /// <summary>
        /// Public variable for the inline of the DButton control when pressed
        /// </summary>
        public static Pen ButtonInlinePressedColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the inline of the DButton control
        /// </summary>
        public static Pen ButtonDisabledInlineColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the outline of the DButton control
        /// </summary>
        public static Pen ButtonOutlineColor = new Pen(BRAVILIX_GREY);

        /// <summary>
        /// Public variable for the outline of the DButton control bottom or left
        /// </summary>
        public static Pen ButtonOutlineColor2 = new Pen(Color.FromKnownColor(KnownColor.ControlLightLight));

        /// <summary>
        /// Public variable for the outline of the DButton control highlighted
        /// </summary>
        public static Pen ButtonOutlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the outline of the DButton control
        /// </summary>
        public static Pen ButtonDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the focus of the DButton control
        /// </summary>
        public static Pen ButtonFocusColor = new Pen(Color.FromArgb(100, BRAVILIX_DISABLED_GREY));

        /// <summary>
        /// Public variable for the text color of the DButton control
        /// </summary>
        public static SolidBrush ButtonTextColor = new SolidBrush(Color.Black);

        /// <summary>
        /// Public variable for the text color of the DButton control
        /// </summary>
        public static SolidBrush ButtonDisabledTextColor = new SolidBrush(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text font of the DButton control
        /// </summary>
        public static Font ButtonFont = new Font("MS Sans Serif", 8);

        /// <summary>
        /// Public variable for the background composite of the start color of the DPanel control
        /// </summary>
        public static SolidBrush PanelBaseStartColor = new SolidBrush(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the background composite of the stop color of the DPanel control
        /// </summary>
        public static SolidBrush PanelBaseStopColor = new SolidBrush(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the start color of the highlight on the DPanel control
        /// </summary>
        public static Color PanelHighlightStartColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the stop color of the highlight on the DPanel control
        /// </summary>
        public static Color PanelHighlightStopColor = BRAVILIX_HIGHLIGHT;

        /// <summary>
        /// Public variable for the start color of the glow on the DPanel control
        /// </summary>
        public static Color PanelGlowStartColor = BRAVILIX_GLOW;

        /// <summary>
        /// Public variable for the stop color of the glow on the DPanel control
        /// </summary>
        public static Color PanelGlowStopColor = BRAVILIX_GLOW_DARK;

        /// <summary>
        /// Public variable for the inline of the DPanel control
        /// </summary>
        public static Pen PanelInlineColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the inline of the DPanel control when highlighted
        /// </summary>
        public static Pen PanelInlineHighlightColor = new Pen(BRAVILIX_HIGHLIGHT);

        /// <summary>
        /// Public variable for the inline of the DPanel control
        /// </summary>
        public static Pen PanelDisabledInlineColor = new Pen(BRAVILIX_GREY_LIGHT_LIGHT);

        /// <summary>
        /// Public variable for the outline of the DPanel control
        /// </summary>
        public static Pen PanelOutlineColor = new Pen(BRAVILIX_GREY_DARK);

        /// <summary>
        /// Public variable for the outline of the DPanel control
        /// </summary>
        public static Pen PanelDisabledOutlineColor = new Pen(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text color of the DPanel control
        /// </summary>
        public static SolidBrush PanelTextColor = new SolidBrush(Color.Black);

        /// <summary>
        /// Public variable for the text color of the DPanel control
        /// </summary>
        public static SolidBrush PanelDisabledTextColor = new SolidBrush(BRAVILIX_DISABLED_GREY);

        /// <summary>
        /// Public variable for the text font of the DPanel control
        /// </summary>
        public static Font PanelFont = new Font("MS Sans Serif", 8);

        /// <summary>
        /// Public constant for the collapse color intervall of the highlight on the DPanel control
        /// </summary>
        public const int InProgressIntervall = 30;

        /// <summary>
        /// Public constant for the collapse color intervall of the Glow on the DPanel control
        /// </summary>
        public const int GlowFadeIntervall = 18;

        /// <summary>
        /// Public constant for the collapse color intervall of the highlight on the DPanel control
        /// </summary>
        public const int CollapseIntervall = 20;

        /// <summary>
        /// Public variable for the complex level of the skins (0 is complex and 3 is simple)
        /// </summary>
        public static int complex_level = 1;

        /// <summary>
        /// Function for drawing a line with one outline color
        /// </summary>
        /// <param name="g">Drawing surface to print the line</param>
        /// <param name="x1">Start coordinate in the x axis to print the line</param>
        /// <param name="y1">Start coordinate in the y axis to print the line</param>
        /// <param name="x2">Stop coordinate in the x axis to print the line</param>
        /// <param name="y2">Stop coordinate in the y axis to print the line</param>
        /// <param name="OutlineColor">Outline color to print the line</param>
        public static void DrawLine(Graphics g, int x1, int y1, int x2, int y2, Pen OutlineColor)
        {
            g.DrawLine(OutlineColor, x1, y1, x2, y2);
        }

        /// <summary>
        /// Function for drawing a line with two outline colors
        /// </summary>
        /// <param name="g">Drawing surface to print the line</param>
        /// <param name="x1">Start coordinate in the x axis to print the line</param>
        /// <param name="y1">Start coordinate in the y axis to print the line</param>
        /// <param name="x2">Stop coordinate in the x axis to print the line</param>
        /// <param name="y2">Stop coordinate in the y axis to print the line</param>
        /// <param name="OutlineColor1">Outline color to print the line at the top right</param>
        /// <param name="OutlineColor2">Outline color to print the line at the bottom left</param>
        public static void DrawLine(Graphics g, int x1, int y1, int x2, int y2, Pen OutlineColor1, Pen OutlineColor2)
        {
            // The first colour draws the given line; the second is drawn one pixel beside it,
            // giving a two-tone edge.
            g.DrawLine(OutlineColor1, x1, y1, x2, y2);
            // A line that is not horizontal moves one pixel right for the second colour.
            if (y1 != y2)
            {
                x1++;
                x2++;
            }
            // A line that is not vertical moves one pixel down. A diagonal line therefore moves
            // both ways; a single point moves neither way and the second colour covers the first.
            if (x1 != x2)
            {
                y1++;
                y2++;
            }
            g.DrawLine(OutlineColor2, x1, y1, x2, y2);
        }

        /// <summary>
        /// Function for drawing an outline rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="OutlineColor">Outline color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        public static void DrawOutline(Graphics g, Rectangle ClientRectangle, Pen OutlineColor, int CornerRadius, cCornerMask mask)
        {
            // Rectangles of width or height 1 or less are skipped, so the shrink below never
            // yields a zero or negative size.
            if (ClientRectangle.Width > 1 && ClientRectangle.Height > 1)
            {
                // GDI+ strokes a rectangle of width W over W+1 pixels, so the size drops by one to
                // keep the outline inside the client area. Example: a 50x20 control draws a 49x19
                // rectangle reaching pixels 0 to 49.
                ClientRectangle.Width -= 1;
                ClientRectangle.Height -= 1;
                // Only level 0 builds rounded or chamfered paths; every other level draws a plain
                // rectangle and ignores CornerRadius and mask.
                if (cSkinDesign.complex_level == 0)
                {
                    GraphicsPath path;
                    // With no mask the single CornerRadius is used for all four corners; a mask
                    // overrides it and also chooses rounded or chamfered corners.
                    if (mask == null)
                    {
                        path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                    }
                    else
                    {
                        if (mask.round_rect)
                        {
                            path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                        else
                        {
                            path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                    }
                    g.DrawPath(OutlineColor, path);
                    // The path is created for each call and must be disposed here, since this
                    // helper runs on every paint.
                    path.Dispose();
                }
                else
                {
                    g.DrawRectangle(OutlineColor, ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Function for drawing an outline rectangle with two outline colors
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="OutlineColor1">Outline color to print the rectangle at the top right</param>
        /// <param name="OutlineColor2">Outline color to print the rectangle at the bottom left</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="invert">Set which line color to draw outside after the rectangle (true = draw first color outside, false = draw second color outside)</param>
        /// <param name="size_adjust">Set if the size of the rectangle should be adjusted considering the outline size</param>
        public static void DrawOutline(Graphics g, Rectangle ClientRectangle, Pen OutlineColor1, Pen OutlineColor2, int CornerRadius, cCornerMask mask, bool invert, bool size_adjust)
        {
            if (ClientRectangle.Width > 1 && ClientRectangle.Height > 1)
            {
                // With size_adjust the rectangle shrinks by two, one pixel for each of the two
                // nested outlines.
                if (size_adjust)
                {
                    ClientRectangle.Width -= 2;
                    ClientRectangle.Height -= 2;
                }
                // invert decides which colour is drawn outside. When false, the second colour is
                // drawn first, offset one pixel down-right, and the first colour is then drawn one
                // pixel up-left of it.
                if (invert == false)
                {
                    ClientRectangle.X += 1;
                    ClientRectangle.Y += 1;
                }

                if (cSkinDesign.complex_level == 0)
                {
                    GraphicsPath path2;
                    if (mask == null)
                    {
                        path2 = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                    }
                    else
                    {
                        if (mask.round_rect)
                        {
                            path2 = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                        else
                        {
                            path2 = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                    }
                    // The second colour is always drawn first, so where the two outlines overlap
                    // the first colour wins.
                    g.DrawPath(OutlineColor2, path2);
                    path2.Dispose();
                }
                else
                {
                    g.DrawRectangle(OutlineColor2, ClientRectangle);
                }
                // Moves the rectangle for the first colour: down-right of the second outline when
                // invert is true, back to the original origin when false. The two outlines are
                // always one pixel apart.
                if (invert == true)
                {
                    ClientRectangle.X += 1;
                    ClientRectangle.Y += 1;
                }
                else
                {
                    ClientRectangle.X -= 1;
                    ClientRectangle.Y -= 1;
                }
                if (cSkinDesign.complex_level == 0)
                {
                    GraphicsPath path;
                    if (mask == null)
                    {
                        path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                    }
                    else
                    {
                        if (mask.round_rect)
                        {
                            path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                        else
                        {
                            path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                    }
                    g.DrawPath(OutlineColor1, path);
                    path.Dispose();
                }
                else
                {
                    g.DrawRectangle(OutlineColor1, ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Function for drawing an inline rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="InlineColor">Inline color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        public static void DrawInline(Graphics g, Rectangle ClientRectangle, Pen InlineColor, int CornerRadius, cCornerMask mask)
        {
            // The inline sits one pixel inside the outline, so anything 3 pixels or smaller has no
            // room and is skipped.
            if (ClientRectangle.Width > 3 && ClientRectangle.Height > 3)
            {
                // Move in one pixel and shrink by three: one for each side plus the one-pixel
                // stroke overhang. Example: a 50x20 control gives an inline at (1,1) sized 47x17,
                // reaching pixels 1 to 48, just inside an outline at 0 and 49.
                ClientRectangle.X += 1;
                ClientRectangle.Y += 1;
                ClientRectangle.Width -= 3;
                ClientRectangle.Height -= 3;
                if (cSkinDesign.complex_level == 0)
                {
                    GraphicsPath path;
                    if (mask == null)
                    {
                        path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                    }
                    else
                    {
                        if (mask.round_rect)
                        {
                            path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                        else
                        {
                            path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                    }
                    g.DrawPath(InlineColor, path);
                    path.Dispose();
                }
                else
                {
                    g.DrawRectangle(InlineColor, ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Function for drawing a focus on a rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="FocusColor">Focus color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="Focused">Check if focused is true</param>
        public static void DrawFocus(Graphics g, Rectangle ClientRectangle, Pen FocusColor, int CornerRadius, cCornerMask mask, bool Focused)
        {
            // The size is checked before Focused, so a small control never shows focus even when
            // it has it.
            if (ClientRectangle.Width > 5 && ClientRectangle.Height > 5)
            {
                if (Focused == true)
                {
                    // The focus frame sits two pixels inside, inside the inline. Example: 50x20
                    // gives (2,2) sized 45x15, reaching pixels 2 to 47.
                    ClientRectangle.X += 2;
                    ClientRectangle.Y += 2;
                    ClientRectangle.Width -= 5;
                    ClientRectangle.Height -= 5;

                    if (cSkinDesign.complex_level == 0)
                    {
                        GraphicsPath path;
                        if (mask == null)
                        {
                            path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                        }
                        else
                        {
                            if (mask.round_rect)
                            {
                                path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                            }
                            else
                            {
                                path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                            }
                        }
                        g.DrawPath(FocusColor, path);
                        path.Dispose();
                    }
                    else
                    {
                        g.DrawRectangle(FocusColor, ClientRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Function for drawing a background rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="Start">Start color to print the rectangle</param>
        /// <param name="Stop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="StopAlpha">Stop alpha to blend with the start color</param>
        public static void DrawBackground(Graphics g, Rectangle ClientRectangle, SolidBrush Start, SolidBrush Stop, int CornerRadius, cCornerMask mask, byte StopAlpha)
        {
            // Convenience overload that never applies size_adjust.
            cSkinDesign.DrawBackground(g, ClientRectangle, Start, Stop, CornerRadius, mask, StopAlpha, false);
        }

        /// <summary>
        /// Function for drawing a background rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="Start">Start color to print the rectangle</param>
        /// <param name="Stop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="StopAlpha">Stop alpha to blend with the start color</param>
        /// <param name="size_adjust">Set if the size of the rectangle should be adjusted considering the outline size</param>
        public static void DrawBackground(Graphics g, Rectangle ClientRectangle, SolidBrush Start, SolidBrush Stop, int CornerRadius, cCornerMask mask, byte StopAlpha, bool size_adjust)
        {
            // size_adjust shrinks before the size test, so after it a rectangle must still be
            // wider and taller than 1 to be filled.
            if (size_adjust)
            {
                ClientRectangle.Width -= 2;
                ClientRectangle.Height -= 2;
            }
            if (ClientRectangle.Width > 1 && ClientRectangle.Height > 1)
            {
                // Same one-pixel shrink as DrawOutline, so the fill covers exactly the area the
                // outline encloses.
                ClientRectangle.Width -= 1;
                ClientRectangle.Height -= 1;
                if (cSkinDesign.complex_level == 0)
                {
                    GraphicsPath path;
                    if (mask == null)
                    {
                        path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                    }
                    else
                    {
                        if (mask.round_rect)
                        {
                            path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                        else
                        {
                            path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                        }
                    }
                    // The start colour is filled first, then the stop colour is laid on top at
                    // StopAlpha, so the result is a blend of the two. With StopAlpha 127 that is
                    // about half of each.
                    g.FillPath(Start, path);
                    // The stop brush's own alpha is replaced by StopAlpha, not multiplied with it.
                    SolidBrush b1 = new SolidBrush(Color.FromArgb(StopAlpha, Stop.Color));
                    g.FillPath(b1, path);
                    b1.Dispose();
                    path.Dispose();
                }
                else
                {
                    // Level 1 blends like level 0 but on a square path.
                    if (complex_level == 1)
                    {
                        GraphicsPath p = cSkinDesign.Rect(ClientRectangle);
                        g.FillPath(Start, p);
                        SolidBrush b1 = new SolidBrush(Color.FromArgb(StopAlpha, Stop.Color));
                        g.FillPath(b1, p);
                        b1.Dispose();
                        p.Dispose();
                    }
                    else if (complex_level == 2)
                    {
                        GraphicsPath p = cSkinDesign.Rect(ClientRectangle);
                        g.FillPath(Start, p);
                        g.FillPath(Stop, p);
                        p.Dispose();
                    }
                    else
                    {
                        g.FillRectangle(Start, ClientRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Function for drawing a highlight rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="Start">Start color to print the rectangle</param>
        /// <param name="Stop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="StartAlpha">Start alpha to blend with the start color</param>
        /// <param name="StopAlpha">Stop alpha to blend with the stop color</param>
        public static void DrawHighlight(Graphics g, Rectangle ClientRectangle, Color Start, Color Stop, int CornerRadius, cCornerMask mask, byte StartAlpha, byte StopAlpha)
        {
            // This overload always draws vertically and always uses size_adjust.
            cSkinDesign.DrawHighlight(g, ClientRectangle, Start, Stop, CornerRadius, mask, StartAlpha, StopAlpha, true, true);
        }

        /// <summary>
        /// Function for drawing a highlight rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="Start">Start color to print the rectangle</param>
        /// <param name="Stop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="StartAlpha">Start alpha to blend with the start color</param>
        /// <param name="StopAlpha">Stop alpha to blend with the stop color</param>
        /// <param name="vertical">Set if the drawing process should be vertical or horizontal (true = vertical, false = horizontal)</param>
        public static void DrawHighlight(Graphics g, Rectangle ClientRectangle, Color Start, Color Stop, int CornerRadius, cCornerMask mask, byte StartAlpha, byte StopAlpha, bool vertical)
        {
            // This overload always uses size_adjust.
            cSkinDesign.DrawHighlight(g, ClientRectangle, Start, Stop, CornerRadius, mask, StartAlpha, StopAlpha, vertical, true);
        }

        /// <summary>
        /// Function for drawing a highlight rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="Start">Start color to print the rectangle</param>
        /// <param name="Stop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="StartAlpha">Start alpha to blend with the start color</param>
        /// <param name="StopAlpha">Stop alpha to blend with the stop color</param>
        /// <param name="vertical">Set if the drawing process should be vertical or horizontal (true = vertical, false = horizontal)</param>
        /// <param name="size_adjust">Set if the size of the rectangle should be adjusted considering the outline size</param>
        public static void DrawHighlight(Graphics g, Rectangle ClientRectangle, Color Start, Color Stop, int CornerRadius, cCornerMask mask, byte StartAlpha, byte StopAlpha, bool vertical, bool size_adjust)
        {
            if (size_adjust)
            {
                ClientRectangle.Width -= 2;
                ClientRectangle.Height -= 2;
            }
            // The size check comes after size_adjust, so a rectangle 2 pixels or smaller in either
            // direction draws nothing.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                // Scales the caller's alpha by the colour's own alpha so a translucent theme
                // colour stays translucent. Example: StartAlpha 150 with Start.A 255 gives 150,
                // but with Start.A 128 gives 150*128/255 = 75. The product is at most 255*255, so
                // the int math never overflows and the result always fits a byte.
                byte StartAlpha2 = (byte)((StartAlpha * Start.A) / 255);
                byte StopAlpha2 = (byte)((StopAlpha * Stop.A) / 255);

                if (vertical == false)
                {
                    // A horizontal highlight covers only the left half. Integer division drops the
                    // odd pixel: a width of 49 gives 24.
                    ClientRectangle.Width = ClientRectangle.Width / 2;
                    if (cSkinDesign.complex_level == 0)
                    {
                        GraphicsPath path;
                        if (mask == null)
                        {
                            // With no mask only the two top corners are rounded; the two bottom
                            // corners stay square.
                            path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, 0, 0);
                        }
                        else
                        {
                            if (mask.round_rect)
                            {
                                path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                            }
                            else
                            {
                                path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                            }
                        }
                        // The gradient is sized from the path bounds, so it runs from the start
                        // colour at one edge of the half to the stop colour at the other.
                        LinearGradientBrush b1 = new LinearGradientBrush(path.GetBounds(), Color.FromArgb(StartAlpha2, Start), Color.FromArgb(StopAlpha2, Stop), LinearGradientMode.Horizontal);
                        g.FillPath(b1, path);
                        b1.Dispose();
                        path.Dispose();
                    }
                    else if (complex_level == 1)
                    {
                        GraphicsPath p = cSkinDesign.Rect(ClientRectangle);
                        LinearGradientBrush b1 = new LinearGradientBrush(p.GetBounds(), Color.FromArgb(StartAlpha2, Start), Color.FromArgb(StopAlpha2, Stop), LinearGradientMode.Horizontal);
                        g.FillPath(b1, p);
                        b1.Dispose();
                        p.Dispose();
                    }
                }
                else
                {
                    // A vertical highlight covers only the top half; a height of 19 gives 9.
                    ClientRectangle.Height = ClientRectangle.Height / 2;
                    if (cSkinDesign.complex_level == 0)
                    {
                        GraphicsPath path;
                        if (mask == null)
                        {
                            path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, 0, 0);
                        }
                        else
                        {
                            if (mask.round_rect)
                            {
                                path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                            }
                            else
                            {
                                path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                            }
                        }
                        LinearGradientBrush b1 = new LinearGradientBrush(path.GetBounds(), Color.FromArgb(StartAlpha2, Start), Color.FromArgb(StopAlpha2, Stop), LinearGradientMode.Vertical);
                        g.FillPath(b1, path);
                        b1.Dispose();
                        path.Dispose();
                    }
                    else if (complex_level == 1)
                    {
                        GraphicsPath p = cSkinDesign.Rect(ClientRectangle);
                        LinearGradientBrush b1 = new LinearGradientBrush(p.GetBounds(), Color.FromArgb(StartAlpha2, Start), Color.FromArgb(StopAlpha2, Stop), LinearGradientMode.Vertical);
                        g.FillPath(b1, p);
                        b1.Dispose();
                        p.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Function for drawing a snapping highlight rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="Start">Start color to print the rectangle</param>
        /// <param name="Stop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="StartAlpha">Start alpha to blend with the start color</param>
        /// <param name="StopAlpha">Stop alpha to blend with the stop color</param>
        /// <param name="zone">Zone of the highlight to be printed on the rectangle</param>
        public static void DrawSnappingHighlight(Graphics g, Rectangle ClientRectangle, Color Start, Color Stop, int CornerRadius, cCornerMask mask, byte StartAlpha, byte StopAlpha, int zone)
        {
            // Works on a copy two pixels smaller, matching the size_adjust of the other
            // highlights, so the caller's rectangle stays intact for the clip further down.
            Rectangle r;
            r = ClientRectangle;
            r.Width -= 2;
            r.Height -= 2;
            if (r.Width > 0 && r.Height > 0)
            {
                float r1, r2, r3, r4;
                r1 = CornerRadius;
                r2 = CornerRadius;
                r3 = CornerRadius;
                r4 = CornerRadius;
                float gm_x = 0, gm_y = 0;

                // The mask's radii replace CornerRadius. The switch below then sets some to 0 so a
                // strip keeps curves only on the corners it shares with the control.
                if (mask != null)
                {
                    r1 = mask.r1;
                    r2 = mask.r2;
                    r3 = mask.r3;
                    r4 = mask.r4;
                }
                byte StartAlpha2 = StartAlpha;
                byte StopAlpha2 = StopAlpha;
                Color StartColor = Start;
                Color StopColor = Stop;
                LinearGradientMode LineGradient = LinearGradientMode.Vertical;

                switch (zone)
                {
                    // Zone 0 paints all four edge strips by calling zones 2, 4, 6 and 8. The
                    // corner zones 1, 3, 5 and 7 are not included. It returns early so nothing
                    // more is drawn for zone 0.
                    case 0:
                        for (int i = 2; i < 9; i = i + 2)
                        {
                            cSkinDesign.DrawSnappingHighlight(g, ClientRectangle, Start, Stop, CornerRadius, mask, StartAlpha, StopAlpha, i);
                        }
                        return;
                    // Odd zones 1, 3, 5 and 7 are corners: top-left, top-right, bottom-right,
                    // bottom-left. Each keeps only the position of a 50x50 ellipse centred on that
                    // corner of the reduced rectangle.
                    case 1:
                        gm_x = r.Left - 25;
                        gm_y = r.Top - 25;
                        break;
                    // Top strip CollapseIntervall (20) pixels tall, fading downward. Its bottom
                    // corners are square because they sit inside the control.
                    case 2:
                        LineGradient = LinearGradientMode.Vertical;
                        r.Height = CollapseIntervall;
                        r3 = 0;
                        r4 = 0;
                        break;
                    case 3:
                        gm_x = r.Right - 25;
                        gm_y = r.Top - 25;
                        break;
                    case 4:
                        // Right strip 20 pixels wide against the right edge. Colours and alphas
                        // are swapped so the strong end lies at the outer edge, mirroring zone 8.
                        LineGradient = LinearGradientMode.Horizontal;
                        r.X = r.Right - CollapseIntervall;
                        r.Width = CollapseIntervall;
                        r4 = 0;
                        r1 = 0;
                        StartAlpha2 = StopAlpha;
                        StopAlpha2 = StartAlpha;
                        StartColor = Stop;
                        StopColor = Start;
                        break;
                    case 5:
                        gm_x = r.Right - 25;
                        gm_y = r.Bottom - 25;
                        break;
                    case 6:
                        // Bottom strip 20 pixels tall. It is swapped for the same reason, so it
                        // fades upward from the bottom edge.
                        LineGradient = LinearGradientMode.Vertical;
                        r.Y = r.Bottom - CollapseIntervall;
                        r.Height = CollapseIntervall;
                        r1 = 0;
                        r2 = 0;
                        StartAlpha2 = StopAlpha;
                        StopAlpha2 = StartAlpha;
                        StartColor = Stop;
                        StopColor = Start;
                        break;
                    case 7:
                        gm_x = r.Left - 25;
                        gm_y = r.Bottom - 25;
                        break;
                    // Left strip 20 pixels wide, strong at the left edge and fading right.
                    case 8:
                        LineGradient = LinearGradientMode.Horizontal;
                        r.Width = CollapseIntervall;
                        r2 = 0;
                        r3 = 0;
                        break;
                    // Any zone outside 0 to 8 draws nothing.
                    default:
                        return;
                }
                if (cSkinDesign.complex_level == 0 || (complex_level == 1 && zone % 2 == 1))
                {
                    // The edge strips are filled with a linear gradient on a path that keeps only
                    // their outer corners shaped.
                    if (zone == 2 || zone == 4 || zone == 6 || zone == 8)
                    {
                        GraphicsPath path;
                        if (mask == null)
                        {
                            path = cSkinDesign.RoundRect(r, r1, r2, r3, r4);
                        }
                        else
                        {
                            if (mask.round_rect)
                            {
                                path = cSkinDesign.RoundRect(r, r1, r2, r3, r4);
                            }
                            else
                            {
                                path = cSkinDesign.OctaRect(r, r1, r2, r3, r4);
                            }
                        }
                        LinearGradientBrush b1 = new LinearGradientBrush(path.GetBounds(), Color.FromArgb(StartAlpha2, StartColor), Color.FromArgb(StopAlpha2, StopColor), LineGradient);
                        g.FillPath(b1, path);
                        b1.Dispose();
                        path.Dispose();
                    }
                    else if (zone == 1 || zone == 3 || zone == 5 || zone == 7)
                    {
                        // A corner is a radial glow, strongest in the middle of the ellipse,
                        // clipped to the control's inner outline so only the quarter inside the
                        // control shows.
                        GraphicsPath path = new GraphicsPath();
                        path.AddEllipse(gm_x, gm_y, 50, 50);
                        PathGradientBrush b = new PathGradientBrush(path);
                        
                        SetClip(g, ClientRectangle, CornerRadius, mask);
                        b.CenterColor = Color.FromArgb(StartAlpha2, StartColor);
                        b.SurroundColors = new Color[] { Color.FromArgb(StopAlpha2, StopColor) };
                        
                        // The same brush fills the path twice, which doubles how dense the corner
                        // glow looks.
                        g.FillPath(b, path);
                        g.FillPath(b, path);
                        g.ResetClip();
                    }
                }
                else if (complex_level == 1)
                {
                    GraphicsPath p = cSkinDesign.Rect(r);
                    LinearGradientBrush b1 = new LinearGradientBrush(p.GetBounds(), Color.FromArgb(StartAlpha2, StartColor), Color.FromArgb(StopAlpha2, StopColor), LineGradient);
                    g.FillPath(b1, p);
                    b1.Dispose();
                    p.Dispose();
                }
            }
        }
    
        /// <summary>
        /// Function for drawing a glow rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="GlowColorStart">Start color to print the rectangle</param>
        /// <param name="GlowColorStop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="Alpha">Alpha to blend with the the start and stop color</param>
        /// <param name="GlowOffset">Move in the X axis the glow from the center</param>
        public static void DrawGlow(Graphics g, Rectangle ClientRectangle, Color GlowColorStart, Color GlowColorStop, int CornerRadius, cCornerMask mask, byte Alpha, int GlowOffset)
        {
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                GraphicsPath path = new GraphicsPath();
                GraphicsPath path2 = new GraphicsPath();

                // Outer ellipse is about twice the rectangle's size and starts half a width to the
                // left, so only its upper-left part falls inside the clip. Example: a 100x20
                // rectangle at (0,0) with GlowOffset 0 gives an ellipse at (-55, 0) sized 210x50.
                path.AddEllipse(GlowOffset - (ClientRectangle.Width + 10) / 2 + ClientRectangle.Left, (ClientRectangle.Height / 2) - 10 + ClientRectangle.Top, ClientRectangle.Width * 2 + 10, ClientRectangle.Height * 2 + 10);
                // Inner ellipse is about the rectangle's own size, shifted the same way. For the
                // 100x20 example it sits at (-52, 6) sized 104x24, giving a brighter core over the
                // wider outer glow.
                path2.AddEllipse(GlowOffset - (ClientRectangle.Width + 4) / 2 + ClientRectangle.Left, (ClientRectangle.Height / 2) - 4 + ClientRectangle.Top, ClientRectangle.Width + 4, ClientRectangle.Height + 4);

                PathGradientBrush b1 = new PathGradientBrush(path);
                PathGradientBrush b2 = new PathGradientBrush(path2);

                // Same alpha scaling as the highlight: Alpha 255 with a glow colour of alpha 128
                // gives 128, Alpha 64 gives 64*128/255 = 32 after integer division.
                byte GlowAlphaStart =  (byte)((Alpha * GlowColorStart.A) / 255);
                byte GlowAlphaStop = (byte)((Alpha * GlowColorStop.A) / 255);

                // Levels 0 to 2 all paint the two ellipses; only level 0 clips to the rounded
                // outline, while 1 and 2 clip to a plain rectangle by passing radius 0.
                if (cSkinDesign.complex_level == 0)
                {
                    SetClip(g, ClientRectangle, CornerRadius, mask);

                    // Outer glow centre uses half the stop alpha and fades to fully transparent at
                    // its edge, so it adds only a soft haze under the inner glow.
                    b1.CenterColor = Color.FromArgb(GlowAlphaStop / 2, GlowColorStop);
                    b1.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStop) };

                    b2.CenterColor = Color.FromArgb(GlowAlphaStart, GlowColorStart);
                    b2.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStart) };

                    // The outer ellipse is filled before the inner one so the stronger inner glow
                    // blends on top of it.
                    g.FillPath(b1, path);
                    g.FillPath(b2, path2);

                    g.ResetClip();
                }
                else if (cSkinDesign.complex_level == 1)
                {
                    SetClip(g, ClientRectangle, 0, mask);

                    b1.CenterColor = Color.FromArgb(GlowAlphaStop / 2, GlowColorStop);
                    b1.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStop) };

                    b2.CenterColor = Color.FromArgb(GlowAlphaStart, GlowColorStart);
                    b2.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStart) };

                    g.FillPath(b1, path);
                    g.FillPath(b2, path2);

                    g.ResetClip();
                }
                else if (cSkinDesign.complex_level == 2)
                {
                    SetClip(g, ClientRectangle, 0, mask);

                    b1.CenterColor = Color.FromArgb(GlowAlphaStop / 2, GlowColorStop);
                    b1.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStop) };

                    b2.CenterColor = Color.FromArgb(GlowAlphaStart, GlowColorStart);
                    b2.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStart) };

                    g.FillPath(b1, path);
                    g.FillPath(b2, path2);

                    g.ResetClip();
                }
                else if (cSkinDesign.complex_level == 3)
                {
                    LinearGradientBrush b3 = new LinearGradientBrush(new Point(0, ClientRectangle.Top), new Point(0, ClientRectangle.Bottom), Color.FromArgb(0, GlowColorStop), Color.FromArgb(GlowAlphaStart, GlowColorStart));
                    g.FillRectangle(b3, ClientRectangle);
                    b3.Dispose();
                }

                // Paths and brushes are built before the level check, so they are disposed here on
                // every branch, including level 3 where they are never used.
                path.Dispose();
                path2.Dispose();
                b1.Dispose();
                b2.Dispose();
            }
        }

        /// <summary>
        /// Function for drawing a simple glow rectangle
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="GlowColorStart">Start color to print the rectangle</param>
        /// <param name="GlowColorStop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="Alpha">Alpha to blend with the the start and stop color</param>
        public static void DrawSimpleGlow(Graphics g, Rectangle ClientRectangle, Color GlowColorStart, Color GlowColorStop, int CornerRadius, cCornerMask mask, byte Alpha)
        {
            // Unlike DrawGlow, this is a single vertical gradient with no ellipses, so it costs
            // the same at every level.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                byte GlowAlphaStart = (byte)((Alpha * GlowColorStart.A) / 255);
                byte GlowAlphaStop = (byte)((Alpha * GlowColorStop.A) / 255);

                if (cSkinDesign.complex_level == 0)
                {
                    SetClip(g, ClientRectangle, CornerRadius, mask);
                    // The stop end is at a third of its alpha, at the top. The gradient ends one
                    // pixel below Bottom so the last row is painted without the gradient wrapping
                    // back to its first colour.
                    LinearGradientBrush b2 = new LinearGradientBrush(new Point(0, ClientRectangle.Top),
                                                                     new Point(0, ClientRectangle.Bottom + 1),
                                                                     Color.FromArgb(GlowAlphaStop / 3, GlowColorStop), Color.FromArgb(GlowAlphaStart, GlowColorStart));
                    
                    g.FillRectangle(b2, ClientRectangle);
                    b2.Dispose();
                    g.ResetClip();
                }
                else if (cSkinDesign.complex_level > 0 && cSkinDesign.complex_level < 3)
                {
                    SetClip(g, ClientRectangle, 0, mask);
                    LinearGradientBrush b2 = new LinearGradientBrush(new Point(0, ClientRectangle.Top),
                                                                     new Point(0, ClientRectangle.Bottom + 1), 
                                                                     Color.FromArgb(GlowAlphaStop / 3, GlowColorStop), Color.FromArgb(GlowAlphaStart, GlowColorStart));
                    
                    g.FillRectangle(b2, ClientRectangle);
                    b2.Dispose();
                    g.ResetClip();
                }
                else if (cSkinDesign.complex_level == 3)
                {
                    LinearGradientBrush b2 = new LinearGradientBrush(new Point(0, ClientRectangle.Top),
                                                                     new Point(0, ClientRectangle.Bottom + 1),
                                                                     Color.FromArgb(GlowAlphaStop / 3, GlowColorStop), Color.FromArgb(GlowAlphaStart, GlowColorStart));
                    g.FillRectangle(b2, ClientRectangle);
                    b2.Dispose();
                }
            }
        }

        /// <summary>
        /// Function for drawing a glow rectangle 
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="GlowColorStart">Start color to print the rectangle</param>
        /// <param name="GlowColorStop">Stop color to print the rectangle</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        /// <param name="Alpha">Alpha to blend with the the start and stop color</param>
        public static void DrawGlowRect(Graphics g, Rectangle ClientRectangle, Color GlowColorStart, Color GlowColorStop, int CornerRadius, cCornerMask mask, byte Alpha)
        {
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                GraphicsPath path = new GraphicsPath();
                GraphicsPath path2 = new GraphicsPath();
                // r1 equals the client rectangle (inflating by 0 changes nothing); r2 is one pixel
                // smaller on every side, so the inner gradient leaves a one-pixel rim of the outer
                // one.
                Rectangle r1 = ClientRectangle;
                Rectangle r2 = ClientRectangle;
                r1.Inflate(0, 0);
                r2.Inflate(-1, -1);
                path.AddRectangle(r1);
                path2.AddRectangle(r2);

                PathGradientBrush b1 = new PathGradientBrush(path);
                PathGradientBrush b2 = new PathGradientBrush(path2);

                byte GlowAlphaStart = (byte)((Alpha * GlowColorStart.A) / 255);
                byte GlowAlphaStop = (byte)((Alpha * GlowColorStop.A) / 255);

                if (cSkinDesign.complex_level == 0)
                {
                    SetClip(g, ClientRectangle, CornerRadius, mask);

                    // Only level 0 uses the full stop alpha at the centre. Levels 1 and up halve
                    // it, and above level 1 the edges fade to fully transparent instead of to a
                    // quarter.
                    b1.CenterColor = Color.FromArgb(GlowAlphaStop, GlowColorStop);
                    b1.SurroundColors = new Color[] { Color.FromArgb(GlowAlphaStop / 4, GlowColorStop) };

                    b2.CenterColor = Color.FromArgb(GlowAlphaStart, GlowColorStart);
                    b2.SurroundColors = new Color[] { Color.FromArgb(GlowAlphaStart / 4, GlowColorStart) };

                    // Outer rectangle first, so the inner start-colour gradient lies over it.
                    g.FillPath(b1, path);
                    g.FillPath(b2, path2);

                    g.ResetClip();
                }
                else if (cSkinDesign.complex_level == 1)
                {
                    SetClip(g, ClientRectangle, 0, mask);

                    b1.CenterColor = Color.FromArgb(GlowAlphaStop / 2, GlowColorStop);
                    b1.SurroundColors = new Color[] { Color.FromArgb(GlowAlphaStop / 4, GlowColorStop) };

                    b2.CenterColor = Color.FromArgb(GlowAlphaStart, GlowColorStart);
                    b2.SurroundColors = new Color[] { Color.FromArgb(GlowAlphaStart / 4, GlowColorStart) };

                    g.FillPath(b1, path);
                    g.FillPath(b2, path2);
                    g.ResetClip();
                }
                else
                {
                    SetClip(g, ClientRectangle, 0, mask);

                    b1.CenterColor = Color.FromArgb(GlowAlphaStop / 2, GlowColorStop);
                    b1.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStop) };

                    b2.CenterColor = Color.FromArgb(GlowAlphaStart, GlowColorStart);
                    b2.SurroundColors = new Color[] { Color.FromArgb(0, GlowColorStart) };

                    g.FillPath(b1, path);
                    g.FillPath(b2, path2);

                    g.ResetClip();
                }

                path.Dispose();
                path2.Dispose();
                b1.Dispose();
                b2.Dispose();
            }
        }

        /// <summary>
        /// Function for drawing a glow rectangle bar in one direction
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="GlowColorStart">Start color to print the rectangle</param>
        /// <param name="GlowColorStop">Stop color to print the rectangle</param>
        /// <param name="Alpha">Alpha to blend with the the start and stop color</param>
        /// <param name="invert">True = fade from start to stop</param>
        /// <param name="vertical">True = vertical, False = horizontal</param>
        public static void DrawGlowBar(Graphics g, Rectangle ClientRectangle, Color GlowColorStart, Color GlowColorStop, byte Alpha, bool invert, bool vertical)
        {
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                byte GlowAlphaStart = (byte)((Alpha * GlowColorStart.A) / 255);

                // complex_level is one of 0 to 3 in normal use, so this test passes at every
                // setting. A level above 3 would skip the bar.
                if (cSkinDesign.complex_level <= 3)
                {
                    LinearGradientBrush b2;
                    // Without invert the gradient runs from transparent at the left or top to full
                    // start alpha at the right or bottom.
                    if (invert == false)
                    {
                        if (vertical == false)
                        {
                            // The stop colour is used at zero alpha only, so only its RGB affects
                            // the faded end.
                            b2 = new LinearGradientBrush(new Point(ClientRectangle.Left, 0), new Point(ClientRectangle.Right, 0), Color.FromArgb(0, GlowColorStop), Color.FromArgb(GlowAlphaStart, GlowColorStart));
                        }
                        else
                        {
                            b2 = new LinearGradientBrush(new Point(0, ClientRectangle.Top), new Point(0, ClientRectangle.Bottom), Color.FromArgb(0, GlowColorStop), Color.FromArgb(GlowAlphaStart, GlowColorStart));
                        }
                    }
                    else
                    {
                        if (vertical == false)
                        {
                            // With invert the bar starts at full alpha and fades out. The end
                            // point is one pixel past the edge so the gradient does not wrap on
                            // the last column or row.
                            b2 = new LinearGradientBrush(new Point(ClientRectangle.Left, 0), new Point(ClientRectangle.Right + 1, 0), Color.FromArgb(GlowAlphaStart, GlowColorStart), Color.FromArgb(0, GlowColorStop));
                        }
                        else
                        {
                            b2 = new LinearGradientBrush(new Point(0, ClientRectangle.Top), new Point(0, ClientRectangle.Bottom + 1), Color.FromArgb(GlowAlphaStart, GlowColorStart), Color.FromArgb(0, GlowColorStop));
                        }
                    }
                    g.FillRectangle(b2, ClientRectangle);
                    b2.Dispose();
                }
            }
        }

        /// <summary>
        /// User callable function for printing text in the coordinates writen in the ClientRectangle
        /// </summary>
        /// <param name="g">Drawing surface to write the text on</param>
        /// <param name="ClientRectangle">Drawing coordinates that defines the position of the area that cotains the text that will be printed on the drawing surface</param>
        /// <param name="TextColor">Text color for printing the text on the drawing surface</param>
        /// <param name="Text">Text to be printed on the drawing surface</param>
        /// <param name="TextFont">Text font for printing the text on the drawing surface</param>
        /// <param name="TextAlign">Text alignment for printing the text on the drawing surface</param>
        /// <param name="TextMargin">Text margin for printing the text on the drawing surface</param>
        /// <param name="TextOffset">Text offset for printing the text on the drawing surface</param>
        public static void DrawText(Graphics g, Rectangle ClientRectangle, SolidBrush TextColor, String Text, Font TextFont, ContentAlignment TextAlign, int TextMargin, int TextOffset)
        {
            // The StringFormat is created on every call and disposed after drawing.
            StringFormat StringAlign = StringFormatAlignment(TextAlign);

            // The offset moves the left edge right and takes the same amount off the width, so the
            // right edge stays put.
            ClientRectangle.X += TextOffset;
            ClientRectangle.Width -= TextOffset;

            // The margin is taken from all four sides. Example: a 100x20 area with offset 4 and
            // margin 2 becomes (6,2) sized 92x16.
            ClientRectangle.Inflate(-TextMargin, -TextMargin);
            g.DrawString(Text, TextFont, TextColor, ClientRectangle, StringAlign);
            StringAlign.Dispose();
        }

        /// <summary>
        /// Function for converting the ContentAligment to the string align of the .Net framework
        /// </summary>
        /// <param name="textalign">ContentAligment to be translated</param>
        /// <returns>StringAligment translated</returns>
        private static StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            StringFormat sAlign = new StringFormat();
            // Vertical placement comes from the Top, Middle or Bottom part of the value. Any other
            // value keeps the StringFormat defaults.
            switch (textalign)
            {
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomRight:
                    sAlign.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleRight:
                    sAlign.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopRight:
                    sAlign.LineAlignment = StringAlignment.Near;
                    break;
            }
            // Horizontal placement comes from the Left, Center or Right part, the same way.
            switch (textalign)
            {
                case ContentAlignment.BottomLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.TopLeft:
                    sAlign.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.BottomCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.TopCenter:
                    sAlign.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.TopRight:
                    sAlign.Alignment = StringAlignment.Far;
                    break;
            }
            return sAlign;
        }

        /// <summary>
        /// Function for setting a clip area on a drawing surface
        /// </summary>
        /// <param name="g">Drawing surface</param>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="CornerRadius">Corner radius to print the rectangle</param>
        /// <param name="mask">Corner mask to print the rectangle</param>
        public static void SetClip(Graphics g, Rectangle ClientRectangle, int CornerRadius, cCornerMask mask)
        {
            // The clip uses the same one-pixel inset and three-pixel shrink as DrawInline, so
            // glows stay inside the outline and do not cover it.
            ClientRectangle.X += 1;
            ClientRectangle.Y += 1;
            ClientRectangle.Width -= 3;
            ClientRectangle.Height -= 3;

            // Only level 0 clips to the rounded or chamfered shape; other levels clip to the plain
            // inset rectangle.
            if (cSkinDesign.complex_level == 0)
            {
                GraphicsPath path;
                if (mask == null)
                {
                    path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                }
                else
                {
                    if (mask.round_rect)
                    {
                        path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                    }
                    else
                    {
                        path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                    }
                }
                // The clip path is not disposed here. Callers must call ResetClip after drawing,
                // as every caller in this class does.
                g.SetClip(path);
            }
            else
            {
                g.SetClip(ClientRectangle);
            }
        }

        /// <summary>
        /// Function for converting a rectangle area to a GraphicsPath with rounded corners
        /// </summary>
        /// <param name="r">Drawing coordinates</param>
        /// <param name="r1">Radius top left</param>
        /// <param name="r2">Radius top right</param>
        /// <param name="r3">Radius bottom right</param>
        /// <param name="r4">Radius bottom left</param>
        /// <returns>GraphicsPath with the rounded corners</returns>
        private static GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            // Each corner is a Bezier whose control points sit on the rectangle's corner, giving a
            // curve that bulges slightly more than a circular arc. A radius of 0 makes the curve a
            // point and leaves a square corner.
            float x = r.X;
            float y = r.Y;
            float width = r.Width;
            float height = r.Height;
            GraphicsPath gp = new GraphicsPath();

            // Top Left Corner
            gp.AddBezier(x, y + r1, x, y, x + r1, y, x + r1, y);

            // Line - Top
            gp.AddLine(x + r1, y, x + width - r2, y);

            // Top Right Corner
            gp.AddBezier(x + width - r2, y, x + width, y, x + width, y + r2, x + width, y + r2);

            // Line - Right
            gp.AddLine(x + width, y + r2, x + width, y + height - r3);

            // Bottom Right Corner
            gp.AddBezier(x + width, y + height - r3, x + width, y + height, x + width - r3, y + height, x + width - r3, y + height);

            // Line -  Bottom
            gp.AddLine(x + width - r3, y + height, x + r4, y + height);

            // Bottom Left Corner
            gp.AddBezier(x + r4, y + height, x, y + height, x, y + height - r4, x, y + height - r4);

            // Line - Left
            gp.AddLine(x, y + height - r4, x, y + r1);
            // The path runs clockwise from the top-left and ends where it began, so the fill and
            // region are closed. Radii are not clamped; if two radii on one side add up to more
            // than its length, the lines cross.
            return gp;
        }

        /// <summary>
        /// Function for converting a rectangle area to a GraphicsPath with octagonal corners
        /// </summary>
        /// <param name="r">Drawing coordinates</param>
        /// <param name="r1">Radius top left</param>
        /// <param name="r2">Radius top right</param>
        /// <param name="r3">Radius bottom right</param>
        /// <param name="r4">Radius bottom left</param>
        /// <returns>GraphicsPath with the octagonal corners</returns>
        private static GraphicsPath OctaRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            // Each corner is cut by a straight diagonal from one edge to the next, giving a
            // chamfer of size r on both sides.
            float x = r.X;
            float y = r.Y;
            float width = r.Width;
            float height = r.Height;
            GraphicsPath gp = new GraphicsPath();

            // Top Left Corner
            gp.AddLine(x, y + r1, x + r1, y);

            // Line - Top
            gp.AddLine(x + r1, y, x + width - r2, y);

            // Top Right Corner
            gp.AddLine(x + width - r2, y, x + width, y + r2);

            // Line - Right
            gp.AddLine(x + width, y + r2, x + width, y + height - r3);

            // Bottom Right Corner
            gp.AddLine(x + width, y + height - r3, x + width - r3, y + height);

            // Line -  Bottom
            gp.AddLine(x + width - r3, y + height, x + r4, y + height);

            // Bottom Left Corner
            gp.AddLine(x + r4, y + height, x, y + height - r4);

            // Line - Left
            gp.AddLine(x, y + height - r4, x, y + r1);
            return gp;
        }

        /// <summary>
        /// Function for converting a rectangle area to a GraphicsPath
        /// </summary>
        /// <param name="r">Drawing coordinates</param>
        /// <returns>GraphicsPath</returns>
        private static GraphicsPath Rect(RectangleF r)
        {
            // This is a plain closed rectangle path. It lets levels 1 and 2 use FillPath with a
            // gradient bounds taken from GetBounds, just like the shaped paths.
            float x = r.X;
            float y = r.Y;
            float width = r.Width;
            float height = r.Height;
            GraphicsPath gp = new GraphicsPath();

            // Line - Top
            gp.AddLine(x, y, x + width, y);

            // Line - Right
            gp.AddLine(x + width, y, x + width, y + height);

            // Line - Bottom
            gp.AddLine(x + width, y + height, x, y + height);

            // Line - Left
            gp.AddLine(x, y + height, x, y);

            return gp;
        }

        /// <summary>
        /// Function for generating a corner mask to be used on any control
        /// </summary>
        /// <param name="ClientRectangle">Drawing coordinates</param>
        /// <param name="CornerRadius">Radius of the corners</param>
        /// <param name="mask">Corner mask</param>
        /// <returns>Region with the shape of the control</returns>
        public static Region GetRegion(Rectangle ClientRectangle, int CornerRadius, cCornerMask mask)
        {
            // The region matches the outline shape only at level 0; other levels give a plain
            // rectangle. Unlike the draw helpers, the rectangle is not shrunk, so the region
            // covers the full client area.
            if (cSkinDesign.complex_level == 0)
            {
                GraphicsPath path;
                if (mask == null)
                {
                    path = cSkinDesign.RoundRect(ClientRectangle, CornerRadius, CornerRadius, CornerRadius, CornerRadius);
                }
                else
                {
                    if (mask.round_rect)
                    {
                        path = cSkinDesign.RoundRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                    }
                    else
                    {
                        path = cSkinDesign.OctaRect(ClientRectangle, mask.r1, mask.r2, mask.r3, mask.r4);
                    }
                }
                // The Region copies the path's shape. The path itself is not disposed here.
                return new Region(path);
            }
            else
            {
                return new Region(ClientRectangle);
            }
        }

    }
}
