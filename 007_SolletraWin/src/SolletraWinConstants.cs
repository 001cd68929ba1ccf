/*
 * Defines shared fonts, colors, sizes and DevExpress AppearanceObject factories for the Windows
 * UI, grouped into nested static classes per control kind. Base values at the top (fonts, text
 * colors and background colors) are reused by the nested classes, and several of those classes
 * hand out the same Font instances rather than copies. Each Appearance property builds a new
 * AppearanceObject on every read, mostly from the fields of its own class, so a caller can change
 * the returned object without touching the constants. Static fields initialize in textual order,
 * and nested classes initialize on first use, reading the outer class's values.
 */
#region

using System.Drawing;

using DevExpress.Utils;

#endregion

namespace Solletra.Win
{
    public static class SolletraWinConstants
    {
            /// <summary>
            /// Each font built here from a family name uses FontName; StandardBoldFont instead
            /// inherits its family from StandardFont.
            /// </summary>
            public const string FontName = "Arial";

            /// <summary>
            /// This is the same Font instance as SolletraConstants.StandardFont. Disposing it anywhere
            /// breaks every control that uses it.
            /// </summary>
            public static readonly Font StandardFont = SolletraConstants.StandardFont;

            /// <summary>
            /// Copies StandardFont with only the style changed, so it keeps that font's family and
            /// size. It must stay below StandardFont because static initializers run in textual
            /// order, and an earlier position would read null. Button, LabelControl, LayoutControl
            /// and Grid.HeaderPanel all hand out this one instance.
            /// </summary>
            public static readonly Font StandardBoldFont = new Font(StandardFont, FontStyle.Bold);

            /// <summary>
            /// Color is a struct, so this holds the value S3GuiBlue has when the class initializes.
            /// It is the highlight reused by DateTimePicker, Button, ContextMenu hover,
            /// Grid.FocusedRow and TreeList.SelectedNode.
            /// </summary>
            public static readonly Color ActiveColor = SolletraConstants.S3GuiBlue;
            /// <summary>
            /// Shared fore color of CheckBox, ComboBox, TextBox, SpinEdit, LayoutControl and
            /// TreeList.Node.
            /// </summary>
            public static readonly Color ActiveTextColor = Color.FromArgb(51, 51, 51);

            /// <summary>
            /// This is the same Font instance as StandardFont, not a copy, and
            /// TextBox.ReadOnly.Font points to it as well.
            /// </summary>
            public static readonly Font ReadOnlyFont = StandardFont;
            public static readonly Color ReadOnlyTextColor = Color.FromArgb(82, 82, 82);

            /// <summary>
            /// Used by the Disabled classes of ComboBox, TextBox and SpinEdit. ContextMenu repeats
            /// the same components in its own field instead of referencing this one.
            /// </summary>
            public static readonly Color DisabledTextColor = Color.FromArgb(119, 119, 119);

            public static readonly Color InactiveTextColor = Color.FromArgb(165, 165, 165);
            public static readonly Color InactiveTextColorDarkBackground = Color.FromArgb(221, 221, 221);

            /// <summary>
            /// Has the same components as InactiveTextColor but is a separate field, so changing
            /// one leaves the other as it is.
            /// </summary>
            public static readonly Color InactiveFlatImageColor = Color.FromArgb(165, 165, 165);

            // Web Title (Tabslip Screens) color
            public static readonly Color LaunchScreenTextColor = Color.White;

            // Windows
            public static readonly Font LargeFormatSecondaryMenuFont = new Font(FontName, 14);
            public static readonly Color BackColorNormal = Color.FromArgb(60, 66, 69);
            /// <summary>
            /// Background of the ComboBox, TextBox and SpinEdit Disabled variants, of
            /// TextBox.ReadOnly and of LayoutControl groups.
            /// </summary>
            public static readonly Color BackColorLight = Color.FromArgb(238, 238, 238);
            /// <summary>
            /// BackColorDimGray feeds GroupControl.BackColor, and BackColorGray feeds
            /// Button.Disabled.BackColor.
            /// </summary>
            public static readonly Color BackColorDimGray = Color.FromArgb(120, 120, 120);
            public static readonly Color BackColorGray = Color.FromArgb(170, 170, 170);
            /// <summary>
            /// Has the same components as InactiveTextColorDarkBackground and Grid.LineColor, each
            /// kept as its own field.
            /// </summary>
            public static readonly Color BackColorOffLight = Color.FromArgb(221, 221, 221);
            public static readonly Color DirtyColor = Color.FromArgb(224, 58, 31);
            /// <summary>
            /// WellImageSiteColor and MainNavigationColor share components but are separate fields;
            /// TabHeaderButton takes its back color from MainNavigationColor.
            /// </summary>
            public static readonly Color WellImageSiteColor = Color.FromArgb(41, 47, 51);
            /// <summary>
            /// Flyout.Dark and the Level0 and Level1 accordion backgrounds repeat these components
            /// as literals rather than referencing DarkBackground.
            /// </summary>
            public static readonly Color DarkBackground = Color.FromArgb(51, 56, 59);
            public static readonly Color MainNavigationColor = Color.FromArgb(41, 47, 51);


            /// <summary>
            /// Nested static classes initialize on first access to one of their members. Reading
            /// ActiveColor there first triggers the outer class's initialization if it has not run
            /// yet.
            /// </summary>
            public static class DateTimePicker
            {
                public static readonly Color RowBackColorNormal = Color.DimGray;
                public static readonly Color RowForeColorNormal = Color.White;
                public static readonly Color GroupBackColorExpanded = Color.DimGray;
                public static readonly Color GroupRowForeColorExpanded = ActiveColor;
                public static readonly Color RowBackColorSelected = ActiveColor;
            }

            /// <summary>
            /// Button's colors and font are copies or references of top-level values taken at
            /// initialization, so a change to those top-level fields carries into Button.
            /// </summary>
            public static class Button
            {
                public static readonly Color BackColor = ActiveColor;
                public static readonly Font Font = StandardBoldFont;
                public static readonly Color ForeColor = Color.White;
                public static readonly Size StandardSize = new Size(75, 23);

                /// <summary>
                /// Disabled overrides only the background. The unqualified BackColorGray resolves
                /// to the top-level field, since nested classes see enclosing members through name
                /// lookup.
                /// </summary>
                public static class Disabled
                {
                    public static readonly Color BackColor = BackColorGray;
                }
            }
            public static class TabHeaderButton {
                public static readonly Color BackColor = MainNavigationColor;
                /// <summary>
                /// This is the only font built here in pixels rather than the default points, so 18
                /// is a pixel height that is not converted from points using the display
                /// resolution.
                /// </summary>
                public static readonly Font Font = new Font(FontName, 18F, FontStyle.Regular, GraphicsUnit.Pixel);
                public static readonly Color ForeColor = InactiveTextColor;
                /// <summary>
                /// Hover defines a fore color only; no other hover value exists in this class.
                /// </summary>
                public static class Hover{
                    public static readonly Color ForeColor = Color.White;
                }
            }
            public static class CheckBox
            {
                public static readonly Font Font = StandardFont;
                public static readonly Color ForeColor = ActiveTextColor;
            }

            /// <summary>
            /// ComboBox, TextBox and SpinEdit repeat identical values field by field, so a change
            /// meant for all three must be made in each.
            /// </summary>
            public static class ComboBox
            {
                public static readonly Color BackColor = Color.White;
                public static readonly Color BorderColor = Color.FromArgb(227, 227, 227);
                public static readonly Font Font = StandardFont;
                public static readonly Color ForeColor = ActiveTextColor;

                public static class Disabled
                {
                    public static readonly Color BackColor = BackColorLight;
                    public static readonly Color ForeColor = DisabledTextColor;
                }
            }

            public static class GroupControl
            {
                /// <summary>
                /// Each read returns a new AppearanceObject, so callers may change it freely. The
                /// fields it reads sit below, but they are initialized before any getter can run,
                /// since touching GroupControl runs its static initializers first. Its Font is the
                /// single shared instance from the field below.
                /// </summary>
                public static AppearanceObject Appearance
                {
                    get
                    {
                        return new AppearanceObject
                        {
                            BackColor = BackColor,
                            ForeColor = ForeColor,
                            Font = Font
                        };
                    }
                }

                public static readonly Color BackColor = BackColorDimGray;
                public static readonly Color ForeColor = Color.White;
                /// <summary>
                /// 14 + 0.25f gives 14.25, which Font(string, float) measures in points.
                /// </summary>
                public static readonly Font Font = new Font(FontName, 14 + 0.25f);
            }

            public static class LabelControl
            {
                public static readonly Color ForeColor = Color.Black;
                public static readonly Font Font = StandardBoldFont;
            }

            public static class LabelForValueControl
            {
                public static readonly Color ForeColor = Color.Black;
                public static readonly Font Font = StandardFont;
            }

            public static class TextBox
            {
                public static readonly Color BackColor = Color.White;
                public static readonly Color BorderColor = Color.FromArgb(227, 227, 227);
                public static readonly Font Font = StandardFont;
                public static readonly Color ForeColor = ActiveTextColor;

                public static class Disabled
                {
                    public static readonly Color BackColor = BackColorLight;
                    public static readonly Color ForeColor = DisabledTextColor;
                }
                /// <summary>
                /// ReadOnly differs from Disabled by also supplying a font and by using
                /// ReadOnlyTextColor instead of DisabledTextColor.
                /// </summary>
                public static class ReadOnly
                {
                    public static readonly Color BackColor = BackColorLight;
                    public static readonly Font Font = ReadOnlyFont;
                    public static readonly Color ForeColor = ReadOnlyTextColor;
                }
            }

            public static class SpinEdit
            {
                public static readonly Color BackColor = Color.White;
                public static readonly Color BorderColor = Color.FromArgb(227, 227, 227);
                public static readonly Font Font = StandardFont;
                public static readonly Color ForeColor = ActiveTextColor;

                public static class Disabled
                {
                    public static readonly Color BackColor = BackColorLight;
                    public static readonly Color ForeColor = DisabledTextColor;
                }
            }

            public static class LayoutControl
            {
                public static readonly Color GroupBackColor = BackColorLight;
                public static readonly Font Font = StandardBoldFont;
                public static readonly Color ForeColor = ActiveTextColor;
            }

            public static class ContextMenu {
                public static readonly Color BackgroundColor = Color.White;
                public static readonly Font Font = StandardFont;

                public static readonly Color MenuItem_DisabledForeColor = Color.FromArgb(119, 119, 119);
                /// <summary>
                /// Hovered items use ActiveColor, the same highlight as grid and tree selections.
                /// </summary>
                public static readonly Color MenuItem_HoveredForeColor = ActiveColor;
                public static readonly Color MenuItem_NormalForeColor = Color.FromArgb(75, 75, 75);
            }

            public static class Grid
            {
                public static readonly Color LineColor = Color.FromArgb(221, 221, 221);

                public static class FocusedRow
                {
                    /// <summary>
                    /// Sets only the back and fore color, so font and text options stay at the
                    /// AppearanceObject defaults, unlike Row below.
                    /// </summary>
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            return new AppearanceObject
                            {
                                BackColor = BackColor,
                                ForeColor = ForeColor
                            };
                        }
                    }

                    public static readonly Color BackColor = ActiveColor;
                    public static readonly Color ForeColor = Color.White;
                }

                public static class Row
                {
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            AppearanceObject appearance = new AppearanceObject
                            {
                                BackColor = BackColor,
                                Font = Font,
                                ForeColor = ForeColor
                            };

                            // Assign copies the shared TextOptions settings into the new
                            // appearance's own TextOptions, so the static instance is never
                            // exposed through the returned object.
                            appearance.TextOptions.Assign(TextOptions);

                            return appearance;
                        }
                    }

                    public static readonly Color BackColor = Color.White;
                    /// <summary>
                    /// Row and EditedRow create their own 9-point fonts instead of using
                    /// StandardFont, and EditedRow's is bold.
                    /// </summary>
                    public static readonly Font Font = new Font(FontName, 9);
                    public static readonly Color ForeColor = Color.Black;
                    /// <summary>
                    /// Vertically centered and word-wrapped, with the other options at their
                    /// defaults. EditedRow holds a second instance with the same settings.
                    /// </summary>
                    public static readonly TextOptions TextOptions = new TextOptions(
                        HorzAlignment.Default,
                        VertAlignment.Center,
                        WordWrap.Wrap,
                        Trimming.Default);
                }

                public static class EditedRow
                {
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            AppearanceObject appearance = new AppearanceObject
                            {
                                BackColor = BackColor,
                                Font = Font,
                                ForeColor = ForeColor
                            };

                            appearance.TextOptions.Assign(TextOptions);

                            return appearance;
                        }
                    }

                    /// <summary>
                    /// EditedRow differs from Row only by this back color and a bold font.
                    /// </summary>
                    public static readonly Color BackColor = Color.FromArgb(255, 255, 221);
                    public static readonly Font Font = new Font(FontName, 9, FontStyle.Bold);
                    public static readonly Color ForeColor = Color.Black;
                    public static readonly TextOptions TextOptions = new TextOptions(
                        HorzAlignment.Default,
                        VertAlignment.Center,
                        WordWrap.Wrap,
                        Trimming.Default);
                }

                public static class GroupRow
                {
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            return new AppearanceObject
                            {
                                BackColor = BackColor,
                                ForeColor = ForeColor
                            };
                        }
                    }

                    public static readonly Color BackColor = Color.FromArgb(243, 251, 255);
                    public static readonly Color ForeColor = Color.Black;
                }

                public static class HeaderPanel
                {
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            return new AppearanceObject
                            {
                                BackColor = BackColor,
                                Font = Font,
                                ForeColor = ForeColor
                            };
                        }
                    }

                    public static readonly Color BackColor = Color.FromArgb(247, 247, 247);
                    public static readonly Font Font = StandardBoldFont;
                    public static readonly Color ForeColor = Color.Black;
                }
            }

            public static class Flyout {
                public static class Dark {
                    public static readonly Color PrimaryBackgroundColor = Color.FromArgb(51, 56, 59);

                    public static class Accordion
                    {
                        public static class Level0
                        {

                            /// <summary>
                            /// This Accordion is a separate class nested in Level0, distinct from
                            /// the enclosing Flyout.Dark.Accordion.
                            /// </summary>
                            public static class Accordion
                            {
                                /// <summary>
                                /// Unlike the getters that reuse a static Font field, each read
                                /// here creates a new Font along with the new AppearanceObject.
                                /// </summary>
                                public static AppearanceObject Appearance {
                                    get {
                                        return new AppearanceObject {
                                            BackColor = Color.FromArgb(51, 56, 59),
                                            Font = new Font(FontName, 12)
                                        };
                                    }
                                }
                            }

                            public static class AccordionElement
                            {
                                /// <summary>
                                /// Sets no ForeColor, so normal items keep the AppearanceObject
                                /// default and only the hovered variant sets one.
                                /// </summary>
                                public static AppearanceObject AppearanceItem_Normal {
                                    get {
                                        return new AppearanceObject {
                                            BackColor = Color.Black,
                                            Font = new Font(FontName, 12)
                                        };
                                    }
                                }

                                public static AppearanceObject AppearanceItem_Hovered {
                                    get {
                                        // Starting from a fresh AppearanceItem_Normal keeps its
                                        // back color and font while ForeColor changes only on this
                                        // copy, so later Normal reads are unaffected.
                                        AppearanceObject o = AppearanceItem_Normal;
                                        o.ForeColor = SolletraConstants.S3GuiBlue;
                                        return o;
                                    }
                                }
                                /// <summary>
                                /// ForeColor on the right resolves to AccordionElement.ForeColor
                                /// below; the left side names the AppearanceObject property.
                                /// </summary>
                                public static AppearanceObject AppearanceNormal {
                                    get {
                                        return new AppearanceObject {
                                            ForeColor = ForeColor
                                        };
                                    }
                                }

                                public static readonly Color ForeColor = Color.White;
                            }
                        }

                        public static class Level1
                        {
                            public static class AccordionElement
                            {
                                /// <summary>
                                /// Unlike Level0, Level1 sets ForeColor in the normal item
                                /// appearance itself, from its own ForeColor field.
                                /// </summary>
                                public static AppearanceObject AppearanceItem_Normal {
                                    get {
                                        return new AppearanceObject {
                                            BackColor = Color.FromArgb(51, 56, 59),
                                            Font = new Font(FontName, 12),
                                            ForeColor = ForeColor
                                        };
                                    }
                                }

                                public static AppearanceObject AppearanceItem_Hovered {
                                    get {
                                        // Same pattern as Level0: a fresh normal appearance with
                                        // only ForeColor replaced.
                                        AppearanceObject o = AppearanceItem_Normal;
                                        o.ForeColor = SolletraConstants.S3GuiBlue;
                                        return o;
                                    }
                                }

                                public static readonly Color ForeColor = Color.White;
                                public static readonly Color Content_ExpandedBackgroundColor =
                                Color.FromArgb(104, 104, 104);
                            }
                        }
                    }
                }
            }

            public static class TreeList
            {
                public static class Node
                {
                    /// <summary>
                    /// Node sets no back color and leaves it at the AppearanceObject default;
                    /// SelectedNode supplies one.
                    /// </summary>
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            return new AppearanceObject
                            {
                                Font = Font,
                                ForeColor = ForeColor
                            };
                        }
                    }

                    public static readonly Font Font = StandardFont;
                    public static readonly Color ForeColor = ActiveTextColor;
                }

                public static class SelectedNode
                {
                    public static AppearanceObject Appearance
                    {
                        get
                        {
                            return new AppearanceObject
                            {
                                BackColor = BackColor,
                                Font = Font,
                                ForeColor = ForeColor
                            };
                        }
                    }

                    /// <summary>
                    /// Uses the same back and fore colors as Grid.FocusedRow, plus the shared
                    /// StandardFont.
                    /// </summary>
                    public static readonly Color BackColor = ActiveColor;
                    public static readonly Font Font = StandardFont;
                    public static readonly Color ForeColor = Color.White;
                }
            }
        
    }
}
