/*
 * A Windows Forms control that draws its own scrollable grid of string rows under resizable column
 * headers. Rows live in a fixed-capacity ring buffer, so once it is full each added row overwrites
 * the oldest one. Every row keeps an absolute pixel start that only grows, and
 * m_current_offset_height holds the total height of overwritten rows; subtracting it gives
 * positions relative to the oldest stored row, which painting, hit testing and scrolling all use.
 * InitGrid must run first to create the buffer and columns; AddRow returns false before that.
 * Painting reads the scroll position through GetGridViewPort, binary-searches the first visible
 * row and draws cells, then headers on top. Mouse handlers turn client points into table
 * coordinates for selection, click events and column-border dragging, and every repaint request is
 * throttled by a 100 ms timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace JalreRio.cStringGridView
{
    public partial class cStringGridView : UserControl
    {
        // Constants -------------------------------
        private const int WINDOW_OFFSET_X = 2; // MINIMUM FOR ANTIALIASING
        /// <summary>
        /// Together with WINDOW_OFFSET_X, this is the inset of the grid from the control's top-left
        /// edge; DrawGridView adds it when drawing and StringTable_MouseHitInfo subtracts it when
        /// hit testing, so changing it shifts both in step.
        /// </summary>
        private const int WINDOW_OFFSET_Y = 2; // MINIMUM FOR ANTIALIASING
        /// <summary>
        /// Unscaled sizes in pixels for FontScale 1. FontScale recomputes header height, row height
        /// and the vertical text offset from these, while DEFAULT_TEXT_OFFSET_X is passed to
        /// DrawText unscaled for every cell and header.
        /// </summary>
        private const int DEFAULT_HEADER_HEIGHT = 18;
        private const int DEFAULT_ROW_HEIGHT = 21;
        private const int DEFAULT_TEXT_OFFSET_X = 4;
        private const int DEFAULT_TEXT_OFFSET_Y = 4;
        // -----------------------------------------
        //
        // Global Variables -------------------------
        private readonly List<cColumn> m_columns = new List<cColumn>();
        /// <summary>
        /// Row storage. It stays null until InitGrid runs, and its capacity is fixed there, so
        /// adding past the capacity overwrites the oldest row instead of growing.
        /// </summary>
        private cRingbuffer<cRow> m_row_table;
        //
        private int m_current_fullwidth;
        /// <summary>
        /// Together with m_current_fullwidth, the total pixel extent of all columns and all stored
        /// rows as computed by CalculateGridSize; CalculateScrollBars uses them as the scrollbar
        /// maximums.
        /// </summary>
        private int m_current_fullheight;
        /// <summary>
        /// Sum of the heights of rows overwritten in the ring buffer. Row starts are absolute and
        /// only grow, so a row's visible position is its start minus this value; CalculateGridSize
        /// sets it back to 0 whenever the grid height comes out 0.
        /// </summary>
        private long m_current_offset_height = 0;
        //
        private int m_scroll_vertical_step = 48;
        /// <summary>
        /// Pixel steps used by the arrow keys and as the scrollbars' SmallChange: 48 vertically and
        /// 16 horizontally.
        /// </summary>
        private int m_scroll_horizontal_step = 16;
        //
        private int m_mouse_over_header_column = -1;
        //
        private bool m_mouse_down = false;
        /// <summary>
        /// m_mouse_down is set when a left press lands on a column border; this flag becomes true
        /// once the mouse moves while that press is held, and while it is set ResizeColumn skips
        /// the scrollbar update until StringTable_MouseUp.
        /// </summary>
        private bool m_mouse_down_resize = false;
        /// <summary>
        /// Table x and y at press time, plus the grabbed column's index and width at that moment,
        /// so during a drag the new width is always computed from the press point rather than
        /// accumulated move by move.
        /// </summary>
        private int m_mouse_down_x;
        private int m_mouse_down_y;
        private int m_mouse_down_width;
        private int m_mouse_down_column;
        //
        private int m_selected_row = -1;
        /// <summary>
        /// Both are -1 when nothing is selected. The row is a buffer index, so AddRow shifts it
        /// down by one each time the oldest row is overwritten.
        /// </summary>
        private int m_selected_column = -1;
        //
        private bool m_update_request_pending = false;
        /// <summary>
        /// Non-null while a throttle window is open; repaint requests arriving during that window
        /// only set m_update_request_pending.
        /// </summary>
        private Timer m_update_limiter_timer;
        /// <summary>
        /// Length of one throttle window, giving at most one immediate repaint and one deferred
        /// repaint per window.
        /// </summary>
        private readonly int UPDATE_LIMITER_DURATION = 100; // measured in ms
        //
        private float m_scale = 1f;
        //
        private int m_header_height = DEFAULT_HEADER_HEIGHT;
        /// <summary>
        /// Current scaled header height, row height and vertical text offset, written through the
        /// private properties below so that every change also asks for a repaint.
        /// </summary>
        private int m_row_height = DEFAULT_ROW_HEIGHT;
        private int m_text_offset_y = DEFAULT_TEXT_OFFSET_Y;
        //
        private bool m_auto_snap = false;
        // ------------------------------------------
        //
        // Public callback functions for external use --
        public delegate void dSelectionChangedEventHandler(object sender, bool is_any_selected);
        /// <summary>
        /// Backing delegate of SelectionChanged. SelectRow(int, int) raises it on every call with
        /// whether a row is selected, even when the selection did not actually change.
        /// </summary>
        private dSelectionChangedEventHandler OnSelectionChanged;
        [Category("StringTable")]
        [Description("Occurs if selection has been changed.")]
        public event dSelectionChangedEventHandler SelectionChanged
        {
            add
            {
                OnSelectionChanged += value;
            }
            remove
            {
                OnSelectionChanged -= value;
            }
        }
        //
        public delegate void dClickEventHandler(object sender, int grid_row, int grid_column);
        /// <summary>
        /// Backing delegate of RowClick. Handlers get the buffer row index (0 is the oldest stored
        /// row), or -1 when a column header was clicked, plus the column index.
        /// </summary>
        private dClickEventHandler OnRowClick;
        [Category("StringTable")]
        [Description("Occurs if user click on a row.")]
        public event dClickEventHandler RowClick
        {
            add
            {
                OnRowClick += value;
            }
            remove
            {
                OnRowClick -= value;
            }
        }
        //
        private dClickEventHandler OnRowDoubleClick;
        [Category("StringTable")]
        [Description("Occurs if user double click on a row.")]
        public event dClickEventHandler RowDoubleClick
        {
            add
            {
                OnRowDoubleClick += value;
            }
            remove
            {
                OnRowDoubleClick -= value;
            }
        }
        //
        [Category("StringTable")]
        [Description("Set if auto snap is enabled.")]
        [DefaultValue(false)]
        public bool AutoSnap
        {
            get
            {
                return m_auto_snap;
            }
            set
            {
                // Changing the checkbox fires SnapCheck_ValueChanged, which writes m_auto_snap as
                // well; the flag is assigned here too so it is correct even when the checkbox
                // already had this value and no event fires.
                SnapCheck.Checked = value;
                m_auto_snap = value;
                Invalidate();
            }
        }
        /// <summary>
        /// These color setters change the default style brushes in place, so every row without its
        /// own style shows the new color on the next paint. Rows added with custom colors hold
        /// copies of the defaults taken at AddRow time and keep them.
        /// </summary>
        [Category("StringTable")]
        [Description("Set the color for row (not selected).")]
        public Color RowColor
        {
            get { return default_content_style.fill_color.Color; }
            set
            {
                default_content_style.fill_color.Color = value;
                Invalidate();
            }
        }
        [Category("StringTable")]
        [Description("Set the color for row text content (not selected).")]
        public Color RowTextColor
        {
            get { return default_content_style.text_color.Color; }
            set
            {
                default_content_style.text_color.Color = value;
                Invalidate();
            }
        }
        //
        [Category("StringTable")]
        [Description("Set the color for selected row.")]
        public Color SelectedRowColor
        {
            get { return default_selected_content_style.fill_color.Color; }
            set
            {
                default_selected_content_style.fill_color.Color = value;
                Invalidate();
            }
        }
        [Category("StringTable")]
        [Description("Set the color for selected row text content.")]
        public Color SelectedRowTextColor
        {
            get { return default_selected_content_style.text_color.Color; }
            set
            {
                default_selected_content_style.text_color.Color = value;
                Invalidate();
            }
        }
        [Category("StringTable")]
        [Description("Set the no wrap mode for text content.")]
        [DefaultValue(false)]
        public bool TextNoWrap
        {
            // The getter reads only the content style, while the setter writes the header, content
            // and selected-content font styles alike.
            get { return default_content_font_style.text_no_wrap; }
            set
            {
                default_header_font_style.text_no_wrap = value;
                default_content_font_style.text_no_wrap = value;
                default_selected_content_font_style.text_no_wrap = value;
                Invalidate();
            }
        }
        [Category("StringTable")]
        [Description("FontScale")]
        public float FontScale
        {
            get { return m_scale; }
            // Values below 0.5 or above 3 are ignored and the previous scale stays in effect.
            set
            {
                // MIN & MAX
                if (value < 0.5)
                {
                    return;
                }
                if (value > 3)
                {
                    return;
                }
                //
                m_scale = value;
                // Sizes are rounded from the unscaled defaults, not from the current values, so
                // repeated changes never drift. At scale 1.5 the header becomes 27, the row 31.5
                // rounded to 32 and the text offset 6. Rows already stored keep the height they
                // got when they were added; only rows added later use the new RowHeight.
                HeaderHeight = Convert.ToInt32(Math.Round(DEFAULT_HEADER_HEIGHT * m_scale, 0));
                RowHeight = Convert.ToInt32(Math.Round(DEFAULT_ROW_HEIGHT * m_scale, 0));
                TextOffsetY = Convert.ToInt32(Math.Round(DEFAULT_TEXT_OFFSET_Y * m_scale, 0));
                //
                float new_font_size = cGridCellFontStyle.DEFAULT_FONT_SIZE * m_scale;
                //
                default_header_font_style.SetFontSize(new_font_size);
                // Each SetFontSize call replaces that style's Font with a new one of the same
                // family and style.
                default_content_font_style.SetFontSize(new_font_size);
                default_selected_content_font_style.SetFontSize(new_font_size);

                Invalidate();
            }
        }
        /// <summary>
        /// These private setters only store the value and repaint; scrollbars and the grid size are
        /// not recalculated here.
        /// </summary>
        private int HeaderHeight
        {
            get { return m_header_height; }
            set
            {
                m_header_height = value;
                Invalidate();
            }
        }
        private int RowHeight
        {
            get { return m_row_height; }
            set
            {
                m_row_height = value;
                Invalidate();
            }
        }
        private int TextOffsetY
        {
            get { return m_text_offset_y; }
            set
            {
                m_text_offset_y = value;
                Invalidate();
            }
        }

        // default initializations -----------------
        // content colors
        private SolidBrush background_fill = new SolidBrush(Color.White);
        // text fonts
        private cGridCellFontStyle default_header_font_style = new cGridCellFontStyle(ContentAlignment.TopLeft, "Arial", cGridCellFontStyle.DEFAULT_FONT_SIZE, FontStyle.Regular);
        private cGridCellFontStyle default_content_font_style = new cGridCellFontStyle(ContentAlignment.TopLeft, "Arial", cGridCellFontStyle.DEFAULT_FONT_SIZE, FontStyle.Regular);
        private cGridCellFontStyle default_selected_content_font_style = new cGridCellFontStyle(ContentAlignment.TopLeft, "Arial", cGridCellFontStyle.DEFAULT_FONT_SIZE, FontStyle.Regular);
        // grid styles
        private cGridCellStyle default_header_style = new cGridCellStyle(Color.Black, Color.FromKnownColor(KnownColor.Control), Color.Black);
        /// <summary>
        /// Style used for any row whose own style is null: control-colored grid lines, white fill
        /// and black text.
        /// </summary>
        private cGridCellStyle default_content_style = new cGridCellStyle();
        /// <summary>
        /// Style used for the selected row when that row has no selected style of its own.
        /// </summary>
        private cGridCellStyle default_selected_content_style = new cGridCellStyle(Color.FromKnownColor(KnownColor.Control), Color.FromKnownColor(KnownColor.ActiveCaption), Color.White);

        // C O N S T R U C T O R -------------
        public cStringGridView()
        {
            //General
            InitializeComponent();
            // With UserPaint and AllPaintingInWmPaint, all drawing happens in StringTable_Paint
            // through a back buffer, with no separate background erase; ResizeRedraw repaints the
            // whole control on every size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            // Smallest size that still shows one minimum-width column, the header and both
            // scrollbars. At the default sizes this is 2*2 + 25 + 16 = 45 wide and 18 + 4 + 16 =
            // 38 high.
            MinimumSize = new Size(WINDOW_OFFSET_X * 2 + cColumn.MINIMUM_WIDTH + VScroll.Width, HeaderHeight + 4 + HScroll.Height);
            //
            // Optical ------
            Margin = new Padding(2);
            // --------------
            //
            //Subscribe Mouse Event handler
            MouseWheel += StringTable_MouseWheel;
            // Clicks inside the grid move focus to the checkbox, so its wheel events are routed to
            // the same scroll handler as the control's own.
            SnapCheck.MouseWheel += StringTable_MouseWheel;
        }
        // END OF CONSTRUCTOR --------------
        //
        // OWN METHODS --------------------------------
        //
        // override Invalidate(), if update limiter is active, request is stored for later execution
        public new void Invalidate()
        {
            // This hides Control.Invalidate() rather than overriding it, so only calls made
            // through this class's own type are throttled; base.Invalidate and calls through a
            // Control reference repaint at once.
            TriggerInvalidate();
        }
        /// <summary>
        /// The first request in a quiet period repaints immediately and opens a window by starting
        /// a new Windows Forms timer. Requests during the window only mark one repaint as pending,
        /// however many arrive.
        /// </summary>
        private void TriggerInvalidate()
        {
            if (m_update_limiter_timer != null)
            {
                m_update_request_pending = true;
                return;
            }
            m_update_request_pending = false;
            base.Invalidate();
            m_update_limiter_timer = new Timer();
            m_update_limiter_timer.Interval = UPDATE_LIMITER_DURATION;
            m_update_limiter_timer.Tick += UpdateLimiterRelease;
            m_update_limiter_timer.Start();
        }
        /// <summary>
        /// Timer tick closes the window: the timer is stopped and dropped, and one repaint is
        /// issued if any request arrived meanwhile. That deferred repaint calls base.Invalidate
        /// directly and so does not open a new window.
        /// </summary>
        private void UpdateLimiterRelease(object sender, EventArgs e)
        {
            if (m_update_limiter_timer != null)
            {
                m_update_limiter_timer.Stop();
                m_update_limiter_timer = null;

                if (m_update_request_pending)
                {
                    m_update_request_pending = false;
                    base.Invalidate();
                }
            }
        }
        //
        // INIT pulic function to create a table
        public void InitGrid(int rows_capacity, List<string> column_headers, List<int?> column_widths)
        {
            // Clears the old rows and the selection first; this runs against the old buffer if
            // there is one, and does nothing to rows when InitGrid is called for the first time.
            ClearRows();
            // if max rows count has been redefined
            m_row_table = null;
            GC.Collect();
            // The resulting capacity can be smaller than rows_capacity, since cRingbuffer halves
            // the size after a failed allocation; GetCapacityOfRows reports what was actually
            // allocated.
            m_row_table = new cRingbuffer<cRow>(rows_capacity);
            //
            m_columns.Clear();
            // Columns are laid out left to right, each starting at the sum of the earlier widths.
            // Null headers are skipped, but widths are still indexed by header position: headers
            // {"A", null, "B"} with widths {50, 60, null} give A at 0 with width 50 and B at 50
            // with the default width 100. Missing widths also default to 100, and widths below 25
            // become 25.
            int new_col_start_pos = 0;
            if (column_headers != null)
            {
                for (int i = 0; i < column_headers.Count; i++)
                {
                    if (column_headers[i] != null)
                    {
                        int? new_col_width = default;
                        if (column_widths != null && i < column_widths.Count)
                        {
                            new_col_width = column_widths[i];
                        }
                        m_columns.Add(new cColumn(column_headers[i], new_col_start_pos, new_col_width));
                        new_col_start_pos += m_columns[m_columns.Count - 1].m_width;
                    }
                }
            }
            m_columns.TrimExcess();
            // The grid size must be computed before the scrollbars, because CalculateScrollBars
            // reads m_current_fullwidth and m_current_fullheight.
            CalculateGridSize();
            CalculateScrollBars();
            Invalidate();
        }
        /// <summary>
        /// Returns false for an index outside the column list. With a width given, the work is
        /// handed to ResizeColumn, which recalculates layout and repaints, so a header change in
        /// the same call is shown as well; a header-only change refreshes the scrollbars and
        /// repaints here.
        /// </summary>
        public bool SetColumn(int column_index, string new_header = null, int? new_width = null)
        {
            if (column_index < 0)
            {
                return false;
            }
            else if (column_index < m_columns.Count)
            {
                if (new_header != null)
                {
                    m_columns[column_index].m_header = new_header;
                }
                if (new_width.HasValue)
                {
                    return ResizeColumn(column_index, new_width.Value);
                }
            }
            else
            {
                return false;
            }
            CalculateScrollBars();
            Invalidate();
            return true;
        }
        /// <summary>
        /// Copies the header and width out through the ref parameters; for a bad index it returns
        /// false and leaves both untouched.
        /// </summary>
        public bool GetColumn(int column_index, ref string header, ref int width)
        {
            if (column_index < 0)
            {
                return false;
            }
            else if (column_index < m_columns.Count)
            {
                header = m_columns[column_index].m_header;
                width = m_columns[column_index].m_width;
                return true;
            }
            return false;
        }
        //
        // Public count table columns
        public int GetNumberOfColumns()
        {
            return m_columns.Count;
        }
        //
        // Function to resize the table columns
        private bool ResizeColumn(int column_index, int new_width)
        {
            if (column_index < 0)
            {
                return false;
            }
            else if (column_index < m_columns.Count)
            {
                // SetWidth clamps to cColumn.MINIMUM_WIDTH, so dragging a border far to the left
                // stops at 25 pixels.
                m_columns[column_index].SetWidth(new_width);
            }
            else
            {
                return false;
            }
            // Moves the start of every later column so the columns stay contiguous. With widths
            // 100, 100, 100 and column 0 set to 60, column 1 starts at 60 and column 2 at 160.
            for (int i = column_index + 1; i < m_columns.Count; i++)
            {
                m_columns[i].m_start_pos = m_columns[i - 1].m_start_pos + m_columns[i - 1].m_width;
            }
            CalculateGridSize();
            // resize during mouse drag does not require scrollbar update
            if (!m_mouse_down_resize)
            {
                // During a border drag the scrollbars are recomputed once, in StringTable_MouseUp,
                // rather than on each move.
                CalculateScrollBars();
            }
            Invalidate();
            return true;
        }
        //
        // INIT pulic function to add row data
        public bool AddRow(int? min_height, params String[] content)
        {
            // With null, null and content as arguments this resolves to the private overload
            // taking cGridCellStyle, so the row has no styles of its own and paints with the
            // control defaults.
            return AddRow(min_height, null, null, content);
        }
        /// <summary>
        /// Builds per-row styles from optional colors. A style object is made only if at least one
        /// color of its pair is given; the missing color of the pair is copied from the current
        /// default style at this moment, and the grid line color is always taken from the default.
        /// </summary>
        public bool AddRow(int? min_height, Color? row_color, Color? row_text_color, Color? selected_row_color, Color? selected_row_text_color, params String[] content)
        {
            // empty definitions
            cGridCellStyle row_style = null;
            if (row_color != null || row_text_color != null)
            {
                if (row_color == null && row_text_color != null)
                {
                    row_style = new cGridCellStyle(default_content_style.grid_color.Color, default_content_style.fill_color.Color, (Color)row_text_color);
                }
                else if (row_color != null && row_text_color == null)
                {
                    row_style = new cGridCellStyle(default_content_style.grid_color.Color, (Color)row_color, default_content_style.text_color.Color);
                }
                else
                {
                    row_style = new cGridCellStyle(default_content_style.grid_color.Color, (Color)row_color, (Color)row_text_color);
                }
            }
            // empty definitions
            cGridCellStyle selected_row_style = null;
            if (selected_row_color != null || selected_row_text_color != null)
            {
                if (selected_row_color == null && selected_row_text_color != null)
                {
                    selected_row_style = new cGridCellStyle(default_selected_content_style.grid_color.Color, default_selected_content_style.fill_color.Color, (Color)selected_row_text_color);
                }
                else if (selected_row_color != null && selected_row_text_color == null)
                {
                    selected_row_style = new cGridCellStyle(default_selected_content_style.grid_color.Color, (Color)selected_row_color, default_selected_content_style.text_color.Color);
                }
                else
                {
                    selected_row_style = new cGridCellStyle(default_selected_content_style.grid_color.Color, (Color)selected_row_color, (Color)selected_row_text_color);
                }
            }
            //
            return AddRow(min_height, row_style, selected_row_style, content);
        }
        private bool AddRow(int? min_height, cGridCellStyle row_style, cGridCellStyle selected_row_style, params String[] content)
        {
            // exit if table has no definitions
            if (m_row_table == null)
            {
                return false;
            }
            //
            // If invalid
            if (content == null)
            {
                return false;
            }
            // An empty content array is rejected, so every stored row has at least one cell.
            if (content.Length == 0)
            {
                return false;
            }
            //
            // create a row class object to store data
            var d = new cRow(min_height, row_style, selected_row_style, content);
            //
            // append data to buffer
            bool is_rows_cleared = false;
            cRow cleared_old_element = null;
            // When the buffer is full, the oldest row is overwritten and handed back. Its height
            // moves from the full height into the offset, so the remaining rows keep their
            // absolute starts and the new oldest row maps to pixel 0 again. With capacity 3 and 21
            // px rows at 0, 21 and 42, adding a fourth gives offset 21 and full height 42, and the
            // new row starts at 63, shown at 42.
            if (m_row_table.AddElement(d, ref is_rows_cleared, ref cleared_old_element))
            {
                if (is_rows_cleared)
                {
                    // adjust pixel values
                    m_current_offset_height += cleared_old_element.m_height;
                    m_current_fullheight -= cleared_old_element.m_height;
                    //
                    if (m_selected_row >= 0)
                    {
                        // The selected index follows its row as all indexes shift down by one. If
                        // the selected row was the overwritten one (index 0), the index becomes -1
                        // and the selection is cleared, which also raises SelectionChanged.
                        m_selected_row -= 1;
                        if (m_selected_row < 0 || m_selected_row >= GetNumberOfRows())
                        {
                            DeselectRow();
                        }
                    }
                }
                // append data
                d.m_start_pos = m_current_fullheight + m_current_offset_height;
                d.SetHeight(RowHeight);
            }
            else
            {
                return false;
            }

            // calculate maximum width, height
            CalculateGridSize();
            CalculateScrollBars();
            //
            // if auto scroll is active
            if (m_auto_snap)
            {
                // With auto snap on, each added row scrolls the view to the bottom and selects the
                // newest row, which raises SelectionChanged on every add.
                SnapToEnd();
            }
            else
            {
                Invalidate();
            }
            return true;
        }
        /// <summary>
        /// Returns a copy of the row's strings as an array; row_index is a buffer position, where 0
        /// is the oldest stored row.
        /// </summary>
        public bool GetRow(int row_index, ref String[] content)
        {
            if (row_index < 0)
            {
                return false;
            }
            else if (row_index < m_row_table.GetLength())
            {
                cRow r = null;
                if (m_row_table.GetElement(row_index, ref r))
                {
                    content = r.GetAllContent().ToArray();
                    return content != null;
                }
            }
            else
            {
                return false;
            }
            return false;
        }
        //
        // Clear table row data
        public void ClearRows()
        {
            // Keeps the buffer and its capacity and only resets its counters; the emptied grid
            // then has height 0, so CalculateGridSize also resets the dropped-height offset.
            if (m_row_table != null)
            {
                m_row_table.Clear();
            }
            //
            CalculateGridSize();
            CalculateScrollBars();
            DeselectRow();
            Invalidate();
        }
        //
        // Public count table rows
        public int GetNumberOfRows()
        {
            return m_row_table.GetLength();
        }
        //
        // Public query the table capacity
        public int GetCapacityOfRows()
        {
            // Can be lower than the capacity passed to InitGrid when the allocation had to be
            // halved.
            return m_row_table.GetCapacity();
        }
        //
        // SNAP to end
        public void SnapToEnd()
        {
            // Places the grid's last pixel at the bottom of the viewport and selects the last row,
            // keeping the current column; with no rows the selection is cleared.
            ScrollToPosition(VScroll.Maximum, eScrollAlignment.BOTTOM);
            SelectRow(m_row_table.GetLength() - 1, m_selected_column);
            Invalidate();
        }
        //
        // Scroll To Row
        public enum eScrollAlignment
        {
            /// <summary>
            /// Where the target pixel should land in the viewport: at its top edge, its middle or
            /// its bottom edge.
            /// </summary>
            TOP,
            CENTER,
            BOTTOM
        }
        /// <summary>
        /// Out-of-range indexes are clamped to the first or last row. The target pixel is the row's
        /// top, middle or bottom to match the alignment, so BOTTOM for a 21 px row at 210 asks
        /// ScrollToPosition to place pixel 231 at the viewport bottom. With no rows the position is
        /// -1 and gets clamped to the top.
        /// </summary>
        public void ScrollToRow(int row_index, eScrollAlignment sa, bool select_row)
        {
            if (row_index < 0)
            {
                row_index = 0;
            }
            if (row_index >= m_row_table.GetLength())
            {
                row_index = m_row_table.GetLength() - 1;
            }
            var r = (cRow)null;
            int pos = GetRowPixelPosition(row_index, ref r);
            if (r != null && pos >= 0)
            {
                if (sa == eScrollAlignment.BOTTOM)
                {
                    pos += r.m_height;
                }
                else if (sa == eScrollAlignment.CENTER)
                {
                    pos += r.m_height / 2;
                }
            }
            ScrollToPosition(pos, sa);
            if (select_row)
            {
                SelectRow(row_index, m_selected_column);
                Invalidate();
            }
        }
        //
        // Scroll to a pixel position of the table
        private void ScrollToPosition(int position_in_pixel, eScrollAlignment scroll_alignment)
        {
            // The target pixel is first clamped into the scrollbar's range.
            if (position_in_pixel < VScroll.Minimum)
            {
                position_in_pixel = VScroll.Minimum;
            }
            if (position_in_pixel > VScroll.Maximum)
            {
                position_in_pixel = VScroll.Maximum;
            }
            //
            var gvp = GetGridViewPort();
            //
            int int_min = 0;
            // int_min is simply 0 clamped into the scrollbar range.
            if (int_min < VScroll.Minimum)
            {
                int_min = VScroll.Minimum;
            }
            if (int_min > VScroll.Maximum)
            {
                int_min = VScroll.Maximum;
            }
            //
            int int_max = VScroll.Maximum - gvp.Height;
            // int_max is the largest scroll value that still fills the viewport with content;
            // content shorter than the viewport gives a negative value, which is clamped up to
            // Minimum.
            if (int_max < VScroll.Minimum)
            {
                int_max = VScroll.Minimum;
            }
            if (int_max > VScroll.Maximum)
            {
                int_max = VScroll.Maximum;
            }
            //
            int new_v = 0;
            // Converts the target pixel into a scroll value that puts it at the chosen viewport
            // edge. With Maximum 1000 and a 300 px viewport, BOTTOM at 1000 gives 700, CENTER at
            // 500 gives 350 and TOP at 900 gives 900, which is then cut back to int_max 700.
            if (scroll_alignment == eScrollAlignment.BOTTOM)
            {
                new_v = position_in_pixel - gvp.Height;
            }
            else if (scroll_alignment == eScrollAlignment.CENTER)
            {
                new_v = position_in_pixel - gvp.Height / 2;
            }
            else
            {
                new_v = position_in_pixel;
            }
            if (new_v >= int_min && new_v <= int_max)
            {
                // Setting Value raises VScroll_ValueChanged, which requests a repaint.
                VScroll.Value = new_v;
            }
            else if (new_v < int_min)
            {
                VScroll.Value = int_min;
            }
            else
            {
                VScroll.Value = int_max;
            }
            //
            Invalidate();
        }

        //
        // Select Row
        public void SelectRow(int row_index)
        {
            // Selecting through the public method always starts at column 0; any index outside the
            // stored rows, including -1, clears the selection instead.
            if (row_index >= 0 && row_index < m_row_table.GetLength())
            {
                SelectRow(row_index, 0);
            }
            else
            {
                DeselectRow();
            }
            Invalidate();
        }
        //
        private void DeselectRow()
        {
            SelectRow(-1, -1);
        }
        //
        private void SelectRow(int row_index, int column_index)
        {
            m_selected_row = row_index;
            m_selected_column = column_index;
            OnSelectionChanged?.Invoke(this, m_selected_row >= 0);
        }
        //
        // P A I N T --------------------
        private void StringTable_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DrawGridView(g);
            // After the grid is drawn, a sunken 3D border is drawn around the area left of the
            // vertical scrollbar and above the horizontal one.
            Rectangle our_rect = ClientRectangle;
            our_rect.Height = Height - HScroll.Height;
            our_rect.Width = Width - VScroll.Width;
            ControlPaint.DrawBorder3D(g, our_rect, Border3DStyle.Sunken);
        }
        private void DrawGridView(Graphics g)
        {
            // Get view port
            Rectangle gvp = GetGridViewPort();
            //
            // fill content area and head
            g.FillRectangle(background_fill, ClientRectangle);
            //
            // Fill DATA
            if (m_row_table != null && m_row_table.GetLength() > 0 && m_columns.Count > 0)
            {
                // Begins one row above the row containing the viewport's top pixel, and never
                // below row 0.
                int start_row = GetRowIndexFromPixelPosition(gvp.Y) - 1;
                if (start_row < 0)
                {
                    start_row = 0;
                }
                //
                for (int r = start_row; r < m_row_table.GetLength(); r++)
                {
                    cRow row = null;
                    int pixel_pos = GetRowPixelPosition(r, ref row);
                    if (row != null && pixel_pos >= 0)
                    {
                        // Rows lie in ascending pixel order, so the first row that starts below
                        // the viewport ends the loop.
                        if (pixel_pos >= gvp.Y + gvp.Height)
                        {
                            break;
                        }
                        //
                        // Row style
                        cGridCellStyle g_row_style = row.m_row_style;
                        // Row styles fall back to the control defaults when null. Fonts fall back
                        // the same way, and the per-row styles built in AddRow carry no font
                        // style, so those rows use the default fonts.
                        cGridCellStyle g_selected_row_style = row.m_selected_row_style;
                        if (g_row_style == null) { g_row_style = default_content_style; }
                        if (g_selected_row_style == null) { g_selected_row_style = default_selected_content_style; }
                        //
                        // Font style
                        cGridCellFontStyle font_style = g_row_style.text_font_style;
                        cGridCellFontStyle selected_font_style = g_selected_row_style.text_font_style;
                        if (font_style == null) { font_style = default_content_font_style; }
                        if (selected_font_style == null) { selected_font_style = default_selected_content_font_style; }
                        //
                        // start positions
                        Rectangle drawing_rect = new Rectangle(m_columns[0].m_start_pos, pixel_pos - gvp.Y, m_columns[0].m_width, row.m_height);
                        // Converts table coordinates to client coordinates: left by the horizontal
                        // scroll, right by the inset and down below the header. With a horizontal
                        // scroll of 50, the first column, which starts at 0, is drawn from x = 2 -
                        // 50 - 1 = -49.
                        drawing_rect.Offset(WINDOW_OFFSET_X - gvp.X - 1, HeaderHeight + WINDOW_OFFSET_Y);
                        for (int c = 0; c < m_columns.Count; c++)
                        {
                            int cw = m_columns[c].m_width;
                            drawing_rect.Width = cw;
                            string c_text = row.GetContent(c);
                            // A row with fewer strings than there are columns returns null for the
                            // missing cells, which are left unpainted so the background shows.
                            if (c_text != null)
                            {
                                if (r == m_selected_row)
                                {
                                    // The selected row is drawn with its selected style on every
                                    // cell, not only the selected column.
                                    g.FillRectangle(g_selected_row_style.fill_color, drawing_rect);
                                    g.DrawRectangle(g_selected_row_style.grid_color, drawing_rect);
                                    DrawText(g, drawing_rect, g_selected_row_style.text_color, c_text, selected_font_style.text_font, WINDOW_OFFSET_X, DEFAULT_TEXT_OFFSET_X, TextOffsetY, selected_font_style.text_no_wrap, selected_font_style.text_alignment);
                                }
                                else
                                {
                                    g.FillRectangle(g_row_style.fill_color, drawing_rect);
                                    g.DrawRectangle(g_row_style.grid_color, drawing_rect);
                                    DrawText(g, drawing_rect, g_row_style.text_color, c_text, font_style.text_font, WINDOW_OFFSET_X, DEFAULT_TEXT_OFFSET_X, TextOffsetY, font_style.text_no_wrap, font_style.text_alignment);
                                }
                            }
                            // move box to next cell
                            drawing_rect.Offset(cw, 0);
                        }
                    }
                }
            }
            // Fill HEADER background (on top)
            for (int c = m_columns.Count - 1; c >= 0; c--)
            {
                // Headers are drawn after the rows at a fixed y that ignores vertical scroll, so
                // rows scrolled upward pass under them; x follows the horizontal scroll. Header
                // text sits 2 pixels higher than cell text.
                Rectangle h_box = new Rectangle(m_columns[c].m_start_pos, 0, m_columns[c].m_width, HeaderHeight);
                h_box.Offset(WINDOW_OFFSET_X - gvp.X, WINDOW_OFFSET_Y);
                g.FillRectangle(default_header_style.fill_color, h_box);
                ControlPaint.DrawBorder3D(g, h_box, Border3DStyle.Raised);
                DrawText(g, h_box, default_header_style.text_color, m_columns[c].m_header, default_header_font_style.text_font, WINDOW_OFFSET_X, DEFAULT_TEXT_OFFSET_X, TextOffsetY - 2, default_header_font_style.text_no_wrap, default_header_font_style.text_alignment);
            }
        }
        // 
        private static StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            // Splits a ContentAlignment into its vertical part, mapped to LineAlignment, and its
            // horizontal part, mapped to Alignment; MiddleRight, for example, gives Center and
            // Far.
            var talign_result = new StringFormat();

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    talign_result.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    talign_result.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    talign_result.LineAlignment = StringAlignment.Far;
                    break;
            }
            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    talign_result.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    talign_result.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    talign_result.Alignment = StringAlignment.Far;
                    break;
            }
            return talign_result;
        }
        // Temporal text format within class ----
        // (define beforehand to save calculation cycles)
        private StringFormat _temp_text_format;
        //
        // Text output Procedure
        private void DrawText(Graphics g, Rectangle ContentRectangle, SolidBrush TextColor, string Text, Font TextFont, int _TextMargin, int _TextOffsetX, int _TextOffsetY, bool no_wrap, ContentAlignment alignment)
        {
            _temp_text_format = StringFormatAlignment(alignment);
            // Text that does not fit is shortened with an ellipsis in its middle, and LineLimit
            // shows only whole lines that fit the box.
            _temp_text_format.Trimming = StringTrimming.EllipsisPath;
            _temp_text_format.FormatFlags = StringFormatFlags.LineLimit;
            if (no_wrap)
            {
                _temp_text_format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            else
            {
                _temp_text_format.FormatFlags &= ~StringFormatFlags.NoWrap;
            }
            // The cell box is inset only at its left and top by the text offsets; a 100 by 21 cell
            // with offsets 4 and 4 leaves a 96 by 17 text box.
            ContentRectangle.X += _TextOffsetX;
            ContentRectangle.Width -= _TextOffsetX;
            ContentRectangle.Y += _TextOffsetY;
            ContentRectangle.Height -= _TextOffsetY;
            g.DrawString(Text, TextFont, TextColor, ContentRectangle, _temp_text_format);
        }

        // E V E N T   M A N A G E M E N T -----------------------------
        private void StringTable_ClientSizeChanged(object sender, EventArgs e)
        {
            // The viewport size depends on the control size, so scroll ranges and clamped scroll
            // values are recomputed on every resize.
            CalculateScrollBars();
            Invalidate();
        }

        // MOUSE EVENTS ======---------
        // Mouse Info Procedure
        private void StringTable_MouseHitInfo(MouseEventArgs e, ref int table_mpx, ref int table_mpy, ref int column_grid, ref int column_index, ref bool is_header_area)
        {
            // Produces table coordinates: x is the content x plus the horizontal scroll, and y is
            // measured from the top of the first row, so a point in the header gives a negative y.
            // A click at client (52, 30) with no scroll and an 18 px header gives table x 50 and y
            // 28 - 18 + 0 - 1 = 9.
            int mpx = e.X - WINDOW_OFFSET_X;
            int mpy = e.Y - WINDOW_OFFSET_Y;
            Rectangle gvp = GetGridViewPort();
            table_mpx = mpx + gvp.X;
            table_mpy = mpy - HeaderHeight + gvp.Y - 1;
            //
            // reset values
            column_grid = -1;
            column_index = -1;
            is_header_area = false;
            //
            // check min limits
            if (mpx < 0 || mpy < 0) { return; }
            //
            // get column info
            for (int i = 0; i < m_columns.Count; i++)
            {
                // A 2-pixel band at each column's right end counts as the resize border, and the
                // column interior excludes its first pixel and that band. For a column at 0 with
                // width 100, x 99 or 100 is the border, 1 to 98 is the column and 0 is neither;
                // the first match in column order wins.
                if (table_mpx == m_columns[i].m_start_pos + m_columns[i].m_width || table_mpx == m_columns[i].m_start_pos + m_columns[i].m_width - 1)
                {
                    column_grid = i;
                    break;
                }
                else if (table_mpx > m_columns[i].m_start_pos && table_mpx < m_columns[i].m_start_pos + m_columns[i].m_width - 1)
                {
                    column_index = i;
                    break;
                }
            }
            // mpy is measured from the top inset, so the header covers 0 to HeaderHeight - 1;
            // points left of or above the inset returned earlier with no hit at all.
            if (mpy >= 0 && mpy < HeaderHeight)
            {
                is_header_area = true;
            }
        }
        private void StringTable_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus is parked on the checkbox, whose PreviewKeyDown is wired to the grid's key
            // handler; the scrollbars pass focus on to it as well.
            SnapCheck.Focus();
            if (e.Button == MouseButtons.Left)
            {
                int table_mpx = -1;
                int table_mpy = -1;
                int column_grid = -1;
                int column_index = -1;
                bool is_header_area = false;
                //
                StringTable_MouseHitInfo(e, ref table_mpx, ref table_mpy, ref column_grid, ref column_index, ref is_header_area);
                // The press point is stored for a possible border drag, even when the press
                // selects a row instead.
                m_mouse_down_x = table_mpx;
                m_mouse_down_y = table_mpy;
                //
                if (column_grid >= 0)
                {
                    // A press on a border only arms the resize; the drag itself is carried out in
                    // StringTable_MouseMove.
                    m_mouse_down = true;
                    m_mouse_down_column = column_grid;
                    m_mouse_down_width = m_columns[column_grid].m_width;
                }
                else if (column_index >= 0)
                {
                    // A press in the header of a column clears the row selection; presses beyond
                    // the last column or on a column's first pixel change nothing.
                    if (is_header_area)
                    {
                        DeselectRow();
                        Invalidate();
                        return;
                    }
                    else
                    {
                        // Presses above the first row or at or below the end of the last row clear
                        // the selection.
                        if (table_mpy < 0)
                        {
                            DeselectRow();
                            Invalidate();
                            return;
                        }
                        if (table_mpy >= m_current_fullheight)
                        {
                            DeselectRow();
                            Invalidate();
                            return;
                        }
                        // Buffer index of the row under the pointer, found by binary search on row
                        // positions, selected together with the clicked column.
                        int row_index = GetRowIndexFromPixelPosition(table_mpy);
                        //
                        SelectRow(row_index, column_index);
                        Invalidate();
                        return;
                    }
                }
            }
        }
        private void StringTable_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any border drag; the scrollbar update that ResizeColumn skipped during the drag
            // is done now, and the arrow cursor comes back.
            m_mouse_down = false;
            if (m_mouse_down_resize)
            {
                m_mouse_down_resize = false;
                CalculateScrollBars();
                Invalidate();
            }
            Cursor = Cursors.Arrow;
        }
        private void StringTable_MouseMove(object sender, MouseEventArgs e)
        {
            int table_mpx = -1;
            int table_mpy = -1;
            int column_grid = -1;
            int column_index = -1;
            bool is_header_area = false;
            //
            StringTable_MouseHitInfo(e, ref table_mpx, ref table_mpy, ref column_grid, ref column_index, ref is_header_area);
            //
            int header_column_index = -1;
            //
            if (m_mouse_down)
            {
                // While a border is held, each move sets the width to the width at press time plus
                // the horizontal travel in table coordinates; pressing at x 100 on a 100 px column
                // and moving to 140 asks for 140.
                Cursor = Cursors.VSplit;
                m_mouse_down_resize = true;
                //
                int requested_column_width = table_mpx - m_mouse_down_x + m_mouse_down_width;
                ResizeColumn(m_mouse_down_column, requested_column_width);
            }
            else
            {
                // Without a held button the cursor only previews whether the pointer is over a
                // column border.
                if (column_grid >= 0)
                {
                    Cursor = Cursors.VSplit;
                }
                else
                {
                    Cursor = Cursors.Arrow;
                }
            }
            if (header_column_index != m_mouse_over_header_column)
            {
                m_mouse_over_header_column = header_column_index;
                Invalidate();
            }
        }
        private void StringTable_MouseLeave(object senser, EventArgs e)
        {
            int header_column_index = -1;
            // Restores the arrow cursor when the pointer leaves the control, even during a drag.
            Cursor = Cursors.Arrow;
            if (header_column_index != m_mouse_over_header_column)
            {
                m_mouse_over_header_column = header_column_index;
                Invalidate();
            }
        }
        private void StringTable_MouseClick(object sender, MouseEventArgs e)
        {
            SnapCheck.Focus();
            if (e.Button == MouseButtons.Left)
            {
                int table_mpx = -1;
                int table_mpy = -1;
                int column_grid = -1;
                int column_index = -1;
                bool is_header_area = false;
                //
                StringTable_MouseHitInfo(e, ref table_mpx, ref table_mpy, ref column_grid, ref column_index, ref is_header_area);
                //
                if (column_grid < 0 && column_index >= 0)
                {
                    // MouseDown has already updated the selection when this runs. A click inside a
                    // row raises RowClick with that row, a click in a column header raises it with
                    // row -1, and clicks on borders or outside the rows raise nothing.
                    if (!is_header_area)
                    {
                        if (table_mpy >= 0 && table_mpy < m_current_fullheight)
                        {
                            int row_index = GetRowIndexFromPixelPosition(table_mpy);
                            int data_column_index = column_index;
                            if (row_index >= 0)
                            {
                                OnRowClick?.Invoke(this, row_index, data_column_index);
                                return;
                            }
                        }
                    }
                    else
                    {
                        int data_column_index = column_index;
                        OnRowClick?.Invoke(this, -1, data_column_index);
                    }
                }
            }
        }
        private void StringTable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SnapCheck.Focus();
            if (e.Button == MouseButtons.Left)
            {
                int table_mpx = -1;
                int table_mpy = -1;
                int column_grid = -1;
                int column_index = -1;
                bool is_header_area = false;
                //
                StringTable_MouseHitInfo(e, ref table_mpx, ref table_mpy, ref column_grid, ref column_index, ref is_header_area);
                //
                if (column_grid < 0 && column_index >= 0)
                {
                    // Same hit rules as StringTable_MouseClick, raising RowDoubleClick; Windows
                    // Forms also raises MouseClick for the first click of a double click, so
                    // handlers see RowClick first.
                    if (!is_header_area)
                    {
                        if (table_mpy >= 0 && table_mpy < m_current_fullheight)
                        {
                            int row_index = GetRowIndexFromPixelPosition(table_mpy);
                            int data_column_index = column_index;
                            if (row_index >= 0)
                            {
                                OnRowDoubleClick?.Invoke(this, row_index, data_column_index);
                                return;
                            }
                        }
                    }
                    else
                    {
                        int data_column_index = column_index;
                        OnRowDoubleClick?.Invoke(this, -1, data_column_index);
                    }
                }
            }
        }
        private void StringTable_MouseWheel(object sender, MouseEventArgs e)
        {
            // Both branches scroll by minus half the wheel delta: one notch down (-120) moves 60
            // px toward the end and one notch up moves 60 px back; a zero delta does nothing.
            if (e.Delta < 0)
            {
                ScollUpDown(-e.Delta / 2);
            }
            else if (e.Delta > 0)
            {
                ScollUpDown(-e.Delta / 2);
            }
        }
        //
        // KEY EVENTS ------------------------
        private void StringTable_KeyUp(object sender, KeyEventArgs e)
        {
            // Key-up events from the child controls are raised as the control's own KeyUp event.
            OnKeyUp(e);
        }
        private void StringTable_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys held with Alt are ignored. Home and End scroll by the whole grid height, which
            // ScollUpDown clamps to the top or bottom; PageUp and PageDown move one viewport
            // height; the arrows move by the step fields. Keys move the view only, never the
            // selection.
            if (!e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.Home:
                        ScollUpDown(-m_current_fullheight);
                        break;
                    case Keys.End:
                        ScollUpDown(m_current_fullheight);
                        break;
                    case Keys.PageUp:
                        {
                            int y_step_up = GetGridViewPort().Height;
                            ScollUpDown(-y_step_up);
                            break;
                        }

                    case Keys.PageDown:
                        {
                            int y_step_down = GetGridViewPort().Height;
                            ScollUpDown(y_step_down);
                            break;
                        }

                    case Keys.Up:
                        {
                            int y_step_up = m_scroll_vertical_step;
                            ScollUpDown(-y_step_up);
                            break;
                        }

                    case Keys.Down:
                        {
                            int y_step_down = m_scroll_vertical_step;
                            ScollUpDown(y_step_down);
                            break;
                        }

                    case Keys.Left:
                        {
                            int x_step_left = m_scroll_horizontal_step;
                            ScollLeftRight(-x_step_left);
                            break;
                        }

                    case Keys.Right:
                        {
                            int x_step_right = m_scroll_horizontal_step;
                            ScollLeftRight(x_step_right);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Every scrollbar change repaints; this is also how the Value changes made by the scroll
        /// helpers reach the screen.
        /// </summary>
        private void VScroll_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        /// <summary>
        /// Scrollbars hand focus straight on to the checkbox, so keyboard handling always starts
        /// from the same control.
        /// </summary>
        private void VScroll_Enter(object sender, EventArgs e)
        {
            SnapCheck.Focus();
        }

        private void HScroll_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        private void HScroll_Enter(object sender, EventArgs e)
        {
            SnapCheck.Focus();
        }

        private void SnapCheck_ValueChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox only sets the flag; the view snaps to the end on the next
            // added row, not at once.
            m_auto_snap = SnapCheck.Checked;
        }

        // INTERNAL UTIL FUNCTIONS ------------------------------------
        //
        // convert (int, ref..) to int. Omit the need for ref values
        private int GetRowPixelPosition(int row_index)
        {
            var row = (cRow)null;
            return GetRowPixelPosition(row_index, ref row);
        }
        // Get row pixel position based on higher limits
        private int GetRowPixelPosition(int row_index, ref cRow row)
        {
            int pixel_pos;
            // Returns the row's top relative to the oldest stored row (absolute start minus the
            // dropped height) and hands back the row itself; an index outside the buffer returns
            // -1 and leaves row unset.
            if (m_row_table.GetElement(row_index, ref row))
            {
                try
                {
                    pixel_pos = (int)(row.m_start_pos - m_current_offset_height);
                }
                catch
                {
                    pixel_pos = -1;
                }
            }
            else
            {
                return -1;
            }
            return pixel_pos;
        }
        // Search max row index within limits range
        private int GetRowIndexFromPixelPosition(int pixel_pos)
        {
            // Returns the row containing pixel_pos, meaning the last row whose top is at or above
            // it. Pixels above the first row give -1, and pixels at or below the last row's top
            // give the last index, even past its bottom.
            if (m_row_table == null)
            {
                return -1;
            }
            int numrows = m_row_table.GetLength();
            // prerequsitions
            if (numrows > 0)
            {
                // The out-of-range and single-row cases are answered here, so the search loop only
                // starts with at least two rows and pixel_pos between the first and last row tops.
                if (pixel_pos < GetRowPixelPosition(0))
                {
                    return -1;
                }
                else if (pixel_pos >= GetRowPixelPosition(numrows - 1))
                {
                    return numrows - 1;
                }
                else if (numrows == 1)
                {
                    return 0;
                }
            }
            else
            {
                return -1;
            }
            // start binary search
            int min_index = 0;
            // Binary search that keeps top(min_index) <= pixel_pos < top(max_index) and halves the
            // gap until the two are adjacent. With ten 21 px rows and pixel 100: index 4 (top 84)
            // raises min to 4, index 6 (top 126) lowers max to 6, index 5 (top 105) lowers max to
            // 5, and the search returns 4, which spans 84 to 104.
            int max_index = numrows - 1;
            int row_index = max_index - min_index;
            row_index = row_index / 2;
            row_index += min_index;
            while (true)
            {
                int r = GetRowPixelPosition(row_index);
                // A failed lookup ends the search with no row.
                if (r < 0)
                { return -1; }
                if (pixel_pos < r)
                {
                    if ((row_index - min_index) > 1)
                    {
                        max_index = row_index;
                        row_index = max_index - min_index;
                        row_index = row_index / 2;
                        row_index += min_index;
                    }
                    else
                    {
                        return min_index;
                    }
                }
                else
                {
                    if ((max_index - row_index) > 1)
                    {
                        min_index = row_index;
                        row_index = max_index - min_index;
                        row_index = row_index / 2;
                        row_index += min_index;
                    }
                    else
                    {
                        return row_index;
                    }
                }
            }
        }
        //
        // Calculate view port inside the control
        private Rectangle GetGridViewPort()
        {
            //
            int hsm = 0;
            int vsm = 0;
            // Viewport in table coordinates: its origin is the scroll position and its size is the
            // control size minus the 2 px inset on both sides (4), the header and the scrollbars.
            // The 670 by 374 designer size gives 670 - 4 - 16 = 650 by 374 - 4 - 18 - 16 = 336.
            int width = Width - 4 - VScroll.Width;
            int height = Height - 4 - HeaderHeight - HScroll.Height;
            //
            if (HScroll.Maximum > 0)
            {
                // A scroll value counts only when its bar has a range; otherwise the origin on
                // that axis stays 0.
                hsm = HScroll.Value;
            }
            if (VScroll.Maximum > 0)
            {
                vsm = VScroll.Value;
            }
            return new Rectangle(hsm, vsm, width, height);
        }
        //
        // Calculate total table size and set to member
        private void CalculateGridSize()
        {
            // Columns
            m_current_fullwidth = 0;
            // Full width is where the last column ends, since the columns are contiguous from 0.
            if (m_columns != null)
            {
                if (m_columns.Count > 0)
                {
                    var col = m_columns[m_columns.Count - 1];
                    if (col != null)
                    {
                        m_current_fullwidth = col.m_start_pos + col.m_width;
                    };
                }
            }
            //
            // Rows
            m_current_fullheight = 0;
            // Full height is where the last row ends, measured from the oldest stored row.
            if (m_row_table != null)
            {
                if (m_row_table.GetLength() > 0)
                {
                    var row = (cRow)null;
                    if (m_row_table.GetLastElement(ref row))
                    {
                        m_current_fullheight = (int)(row.m_start_pos + row.m_height - m_current_offset_height);
                    };
                }
            }
            // An empty grid resets the dropped-height offset, so the next added row starts again
            // at absolute 0.
            if (m_current_fullheight == 0)
            {
                m_current_offset_height = 0;
            }
        }
        //
        // Calculate and set scrollbars, their maximums and step sizes
        private void CalculateScrollBars()
        {
            Rectangle gvp = GetGridViewPort();
            //
            // Horizontal scrollbar
            HScroll.Maximum = m_current_fullwidth;
            // If the view now reaches past the content, the value is pulled back so the last page
            // is full, or to 0 when the content is narrower than the viewport; content 800,
            // viewport 650 and value 300 give 150.
            if (HScroll.Value + gvp.Width > HScroll.Maximum)
            {
                // check minimum
                if (HScroll.Maximum - gvp.Width >= 0)
                {
                    HScroll.Value = HScroll.Maximum - gvp.Width;
                }
                else
                {
                    HScroll.Value = 0;
                }
            }
            // The bar stays disabled while all the content fits in the viewport.
            if (HScroll.Maximum <= gvp.Width)
            {
                HScroll.Enabled = false;
            }
            else
            {
                HScroll.Enabled = true;
            }
            // LargeChange equals the viewport size, so the thumb shows the visible fraction and a
            // page click moves one viewport.
            HScroll.LargeChange = gvp.Width;
            HScroll.SmallChange = m_scroll_horizontal_step;
            //
            // Vertical scrollbar
            VScroll.Maximum = m_current_fullheight;
            // Same clamping for the vertical bar: content 1000, viewport 336 and value 900 give
            // 664.
            if (VScroll.Value + gvp.Height > VScroll.Maximum)
            {
                // check minimum
                if (VScroll.Maximum - gvp.Height >= 0)
                {
                    VScroll.Value = VScroll.Maximum - gvp.Height;
                }
                else
                {
                    VScroll.Value = 0;
                }
            }
            if (VScroll.Maximum <= gvp.Height)
            {
                VScroll.Enabled = false;
            }
            else
            {
                VScroll.Enabled = true;
            }
            VScroll.LargeChange = gvp.Height;
            VScroll.SmallChange = m_scroll_vertical_step;
        }
        //
        // Scroll position to up or down
        private void ScollUpDown(int scroll_step)
        {
            // Moves the vertical scroll by the step and clamps it to Minimum through Maximum minus
            // the viewport height; content shorter than the viewport pins it to 0. With Maximum
            // 1000, viewport 300, value 650 and step +100 the result is 700.
            var gvp = GetGridViewPort();
            //
            if (VScroll.Maximum - gvp.Height >= 0)
            {
                int n = VScroll.Value + scroll_step;
                if (n > VScroll.Maximum - gvp.Height)
                {
                    n = VScroll.Maximum - gvp.Height;
                }
                if (n < VScroll.Minimum)
                {
                    n = VScroll.Minimum;
                }
                VScroll.Value = n;
            }
            else
            {
                VScroll.Value = 0;
            }
        }
        private void ScollLeftRight(int scroll_step)
        {
            // Horizontal counterpart of ScollUpDown, clamping to the lower bound through Maximum
            // minus the viewport width.
            var gvp = GetGridViewPort();
            //
            if (HScroll.Maximum - gvp.Width >= 0)
            {
                int n = HScroll.Value + scroll_step;
                if (n > HScroll.Maximum - gvp.Width)
                {
                    n = HScroll.Maximum - gvp.Width;
                }
                if (n < HScroll.Minimum)
                {
                    n = VScroll.Minimum;
                }
                HScroll.Value = n;
            }
            else
            {
                HScroll.Value = 0;
            }
        }
        //
        // INTERNAL DATA STRUCTURE CLASSES ---------------
        private class cGridCellFontStyle
        {
            /// <summary>
            /// Base font size in points that FontScale multiplies.
            /// </summary>
            public const float DEFAULT_FONT_SIZE = 8f;

            public cGridCellFontStyle(ContentAlignment alignment, string font_name = "Arial", float font_size = DEFAULT_FONT_SIZE, FontStyle font_style = FontStyle.Regular)
            {
                text_no_wrap = false;
                // DrawText builds its StringFormat on each call from text_alignment and
                // text_no_wrap.
                text_alignment = alignment;
                text_format = new StringFormat();
                text_font = new Font(font_name, font_size, font_style);
            }
            /// <summary>
            /// Font properties are read-only, so changing the size creates a new Font with the same
            /// family and style and replaces the old one.
            /// </summary>
            public void SetFontSize(float new_font_size)
            {
                text_font = new Font(text_font.Name, new_font_size, text_font.Style);
            }
            public bool text_no_wrap;
            public ContentAlignment text_alignment;
            public StringFormat text_format;
            public Font text_font;
        }
        /// <summary>
        /// Drawing tools for a cell: a pen for the cell border, brushes for fill and text, and an
        /// optional font style that falls back to the control defaults when null. The parameterless
        /// constructor gives control-colored grid lines, white fill and black text.
        /// </summary>
        private class cGridCellStyle
        {
            public cGridCellStyle(cGridCellFontStyle font_style = null)
            {
                grid_color = new Pen(Color.FromKnownColor(KnownColor.Control));
                fill_color = new SolidBrush(Color.White);
                text_color = new SolidBrush(Color.Black);
                text_font_style = font_style;
            }
            public cGridCellStyle(Color color_grid, Color color_fill, Color color_text, cGridCellFontStyle font_style = null)
            {
                grid_color = new Pen(color_grid);
                fill_color = new SolidBrush(color_fill);
                text_color = new SolidBrush(color_text);
                text_font_style = font_style;
            }
            public Pen grid_color;
            public SolidBrush fill_color;
            public SolidBrush text_color;
            public cGridCellFontStyle text_font_style;
        }
        /// <summary>
        /// One column: header text, left edge in table pixels and a width that SetWidth keeps at 25
        /// or more. InitGrid and ResizeColumn keep the start positions so each column begins where
        /// the previous one ends.
        /// </summary>
        private class cColumn
        {
            public const int DEFAULT_WIDTH = 100;
            public const int MINIMUM_WIDTH = 25;
            public cColumn(string header, int start_pos, int? width)
            {
                m_header = header;
                m_start_pos = start_pos;
                if (width == null)
                {
                    SetWidth(DEFAULT_WIDTH);
                }
                else
                {
                    SetWidth((int)width);
                }
            }
            /// <summary>
            /// Widths below 25 become 25 and there is no upper limit: 10 gives 25, 120 stays 120.
            /// </summary>
            public void SetWidth(int width)
            {
                if (width < MINIMUM_WIDTH)
                {
                    m_width = MINIMUM_WIDTH;
                }
                else
                {
                    m_width = width;
                }
            }
            public string m_header;
            public int m_start_pos;
            public int m_width;
        }
        /// <summary>
        /// One row: its strings, optional custom styles, an absolute top stored as long because it
        /// keeps growing as rows are overwritten, and a height held at min_height or more when one
        /// was given.
        /// </summary>
        private class cRow
        {
            public cRow(int? min_height, cGridCellStyle row_style, cGridCellStyle selected_row_style, params String[] content)
            {
                m_row_style = row_style;
                m_selected_row_style = selected_row_style;
                m_content_list = new List<string>();
                // The strings are copied into the row's own list, so later changes to the caller's
                // array do not affect it.
                m_content_list.AddRange(content);
                m_start_pos = 0;
                m_min_height = min_height;
                SetHeight(0);
            }
            //
            public string GetContent(int column)
            {
                if (m_content_list == null)
                {
                    return null;
                }
                if (column < 0 || column >= m_content_list.Count)
                {
                    return null;
                }
                return m_content_list[column];
            }
            /// <summary>
            /// Returns the internal list itself; GetRow turns it into an array so callers receive a
            /// copy.
            /// </summary>
            public List<string> GetAllContent()
            {
                return m_content_list;
            }
            //
            public void SetHeight(int height)
            {
                // The height never drops below min_height when one is set: min 30 with RowHeight
                // 21 gives 30, min 10 gives 21.
                if (m_min_height != null)
                {
                    m_height = height >= m_min_height ? height : (int)m_min_height;
                }
                else
                {
                    m_height = height;
                }
            }
            //
            public long m_start_pos;
            //
            public cGridCellStyle m_row_style;
            public cGridCellStyle m_selected_row_style;
            //
            private readonly List<string> m_content_list;
            private int? m_min_height;
            public int m_height;
        }
        //
        private class cRingbuffer<T>
        {
            /// <summary>
            /// Allocates the array, halving the requested size after each failed allocation and
            /// trying again; the capacity is whatever length was finally allocated, so a request
            /// for 1,000,000 that fails once gives 500,000.
            /// </summary>
            public cRingbuffer(int num_target_elements)
            {
                bool is_success = false;
                while (!is_success)
                {
                    try
                    {
                        m_ringbuffer = new T[num_target_elements];
                        is_success = true;
                    }
                    catch
                    {
                        num_target_elements /= 2;
                        is_success = false;
                        if (num_target_elements <= 0)
                        {
                            is_success = true; // trigger exit
                        }
                    }
                }
                //
                m_capacity = m_ringbuffer.Length;
                m_length = 0;
                m_write_pos = 0;
                m_read_pos = 0;
                //
                GC.Collect();
            }
            //
            public bool GetElement(int index, ref T element)
            {
                // Index 0 is the oldest stored element; the physical slot is (index + read
                // position) mod capacity, so with capacity 4 and read position 3, index 2 maps to
                // slot 1. Every access locks on the array itself.
                lock (m_ringbuffer)
                {
                    if (index < 0 || index >= m_length || m_capacity <= 0)
                    {
                        return false;
                    }
                    int adjusted_position = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[adjusted_position];
                    return true;
                }
            }
            /// <summary>
            /// Newest element, at logical index length - 1.
            /// </summary>
            public bool GetLastElement(ref T element)
            {
                lock (m_ringbuffer)
                {
                    int index = m_length - 1;
                    if (index < 0 || m_capacity <= 0)
                    {
                        return false;
                    }
                    int adjusted_position = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[adjusted_position];
                    return true;
                }
            }
            /// <summary>
            /// Oldest element, at logical index 0.
            /// </summary>
            public bool GetFirstElement(ref T element)
            {
                lock (m_ringbuffer)
                {
                    int index = 0;
                    if (index < 0 || index >= m_length || m_capacity <= 0)
                    {
                        return false;
                    }
                    int adjusted_position = (index + m_read_pos) % m_capacity;
                    element = m_ringbuffer[adjusted_position];
                    return true;
                }
            }
            public int GetLength()
            {
                return m_length;
            }
            public int GetCapacity()
            {
                return m_capacity;
            }
            /// <summary>
            /// When not full, the element goes to the write position and the length grows. When
            /// full, the oldest element at the read position is handed out through the ref
            /// parameters, both positions advance and the length stays at capacity. With capacity 3
            /// holding A, B, C and both positions 0, adding D overwrites A, returns A and moves
            /// both positions to 1, so reads give B, C, D.
            /// </summary>
            public bool AddElement(T element, ref bool is_old_element_cleared, ref T cleared_old_element)
            {
                lock (m_ringbuffer)
                {
                    if (m_length < m_capacity && m_capacity > 0)
                    {
                        m_ringbuffer[m_write_pos] = element;
                        m_write_pos = (m_write_pos + 1) % m_capacity;
                        m_length += 1;
                    }
                    else if (m_length == m_capacity && m_capacity > 0)
                    {
                        // return old element before overwrite
                        cleared_old_element = m_ringbuffer[m_read_pos % m_capacity];
                        is_old_element_cleared = true;
                        m_read_pos = (m_read_pos + 1) % m_capacity;
                        //
                        // store new element
                        m_ringbuffer[m_write_pos] = element;
                        m_write_pos = (m_write_pos + 1) % m_capacity;
                    }
                }
                return true;
            }
            /// <summary>
            /// Drops the given number of oldest elements by advancing the read position; zero,
            /// negative counts and counts above the length are rejected with false.
            /// </summary>
            public bool ClearElements(int num_elements_to_clear)
            {
                lock (m_ringbuffer)
                {
                    if (num_elements_to_clear > 0 && num_elements_to_clear <= m_length)
                    {
                        m_read_pos = (m_read_pos + num_elements_to_clear) % m_capacity;
                        m_length = m_length - num_elements_to_clear;
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Resets only the counters; the array keeps its references to old elements until new
            /// ones overwrite them.
            /// </summary>
            public void Clear()
            {
                lock (m_ringbuffer)
                {
                    m_length = 0;
                    m_write_pos = 0;
                    m_read_pos = 0;
                }
            }

            // Global definitions -----
            private T[] m_ringbuffer;
            private int m_length; // current amount of elements stored
            private int m_write_pos; // write index always pointing to next free element, and is later incremented with modulo
            private int m_read_pos; // read position always shows new elements and is later incremented with modulo
            private int m_capacity; // total size of ringbuffer
        }
    }
}
