/*
 * Draws the items of a SequenceItemCollection as one horizontal strip, each item as wide as its
 * share of the collection's ValueSum, with optional centered header text and annotation labels
 * above it. Collection events record which item is being added or which pair is being swapped and
 * restart a shared animation clock; the designer-configured 10 ms timer repaints until
 * AnimateLength has passed, then clears that state. Mouse handlers map pointer positions back to
 * item indexes with the same proportional layout to track hovering, raise SequenceItemClicked, and
 * report drags through SequenceItemDragged without reordering the collection themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solletra.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    public partial class SequenceControl : Control
    {
        /// <summary>
        /// Default for VerticalShuffleAmount: the peak vertical offset, in pixels, of swapped items
        /// halfway through a swap.
        /// </summary>
        private static readonly float DefaultVerticalShuffle = 3.0f;
        /// <summary>
        /// Duration of both the add and swap animations; the timer stops once this much time has
        /// passed since _animateStart.
        /// </summary>
        private static readonly TimeSpan AnimateLength = TimeSpan.FromMilliseconds(180);
        private static readonly Color DefaultBorderColor = Color.FromArgb(96, 0, 0, 0);
        private static readonly Color DefaultHighlightColor = Color.FromArgb(128, Color.White);
        private static readonly Color VesselAddedColor = Color.FromArgb(255, 255, 221);
        /// <summary>
        /// Maps animation progress p in [0, 1] to the blend factor v that DrawSequence uses for
        /// growing an added item and sliding swapped items.
        /// </summary>
        private static readonly ITween AnimateTween = new BlendedTween(
            BlendedTweenOp.EaseIn, BlendedTweenOp.EaseOut);

        private int _selectedScheduleItemID;
        private string _headerText;
        private Color _borderColor;
        private Color _highlightColor;
        /// <summary>
        /// One start time shared by every animation, so a new add or swap restarts the clock for
        /// any animation still running.
        /// </summary>
        private DateTime _animateStart;
        /// <summary>
        /// The item that grows from zero width to its full share; only one at a time, and a later
        /// add replaces it.
        /// </summary>
        private SequenceItem _adding;
        /// <summary>
        /// The pair drawn at interpolated positions instead of their normal slots until the timer
        /// clears them.
        /// </summary>
        private SequenceItem _swapFront, _swapBack;
        /// <summary>
        /// Backs VerticalShuffleAmount; DrawSequenceItem also shrinks every item's height by this
        /// amount so swapped items have room to move up and down.
        /// </summary>
        private float _swapShift;
        private bool _mouseDragging;
        private SequenceItem _draggedItem;
        /// <summary>
        /// Direction of the last drag reported to the host; a report in the opposite direction must
        /// first pass the extra pointer check in SequenceControl_MouseMove.
        /// </summary>
        private DragDirection? _lastDragDirection;
        /// <summary>
        /// Keyed by horizontal position in the same units as item Values, so positions come out in
        /// order and a second annotation at the same key replaces the first.
        /// </summary>
        private IDictionary<float, Annotation> Annotations = new SortedDictionary<float, Annotation>();
        private SequenceItem _mouseOverItem;
        public event SequenceItemClickedEventHandler SequenceItemClicked;
        public event SequenceItemDraggedEventHandler SequenceItemDragged;

        /// <summary>
        /// Appearance defaults are set through their properties before InitializeComponent creates
        /// the timer and wires the mouse handlers.
        /// </summary>
        public SequenceControl()
        {
            BorderColor = DefaultBorderColor;
            HighlightColor = DefaultHighlightColor;
            VerticalShuffleAmount = DefaultVerticalShuffle;

            InitializeComponent();
            DoubleBuffered = true;

            // The control subscribes to the collection's events here, so items added later through
            // this collection start the add animation and repaint on change.
            SequenceItems = new SequenceItemCollection();
            SequenceItems.ItemAdded += ItemAdded;
            SequenceItems.ItemRemoved += ItemRemoved;
            SequenceItems.ItemsSwapped += ItemsSwapped;
            SequenceItems.CollectionCleared += CollectionCleared;

            // Sample items that OnPaint draws in design mode so the control shows something in the
            // designer; nothing subscribes to this collection's events.
            DesignItems = new SequenceItemCollection();
            DesignItems.Add(new SequenceItem {
                Color = Color.FromArgb(114, 159, 207),
                Text = "Sequence",
                Value = 50.0f
            });
            DesignItems.Add(new SequenceItem {
                Color = Color.FromArgb(173, 127, 168),
                Text = "Control",
                Value = 60.0f
            });
            DesignItems.Add(new SequenceItem {
                Color = Color.FromArgb(252, 175, 62),
                Text = "Box",
                Value = 30.0f
            });

            if(DesignMode)
            {
                _headerText = "Centered Header Text";
            }
        }

        [Browsable(false)]
        public SequenceItemCollection SequenceItems { get; private set; }

        /// <summary>
        /// Add annotation text to be rendered below the header text, but which scales with the
        /// horizontal position of the sequence elements.
        /// </summary>
        /// <param name="x">Horizontal position [0..100].</param>
        /// <param name="text">Text to annotate with.</param>
        /// <param name="centered">True if the annotation should be centered at this position, 
        /// or False if the annotation should begin at this horizontal position.</param>
        public void AddAnnotation(float x, string text, bool centered)
        {
            // Assigning through the indexer replaces any annotation already stored at the same
            // position.
            Annotations[x] = new Annotation {
                Text = text,
                Align = centered ? AnnotationAlignment.Center : AnnotationAlignment.Left
            };
            Invalidate();
        }

        /// <summary>
        /// Clear any existing annotations.
        /// </summary>
        public void ClearAnnotations()
        {
            // Replaces the dictionary instead of clearing it, which leaves it empty of all
            // entries.
            Annotations = new SortedDictionary<float, Annotation>();
            Invalidate();
        }

        /// <summary>
        /// Trigger an animated swap of two sequence items.
        /// </summary>
        /// <param name="left">The item that should end up on left post swap.</param>
        /// <param name="right">The item that should end up on the right post swap.</param>
        public void AnimateSwap(SequenceItem left, SequenceItem right)
        {
            // Goes through the same handler as the collection's ItemsSwapped event, with no
            // sender, so it only animates; the order of SequenceItems is unchanged.
            ItemsSwapped(null, left, right);
        }

        /// <summary>
        /// Painted instead of SequenceItems only in design mode.
        /// </summary>
        private SequenceItemCollection DesignItems { get; set; }

        /// <summary>
        /// Items whose ScheduleItemID equals this value get the selected outline; with both left at
        /// their default of 0, every item with an unset ID matches.
        /// </summary>
        public int SelectedScheduleItemID
        {
            get { return _selectedScheduleItemID; }
            set
            {
                _selectedScheduleItemID = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set the header text of the control. This will always be centered and placed above any
        /// sequence items.
        /// </summary>
        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                _headerText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set the color of the border (outline) of individual sequence items.
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set the color of the "top highlight" on individual sequence items.
        /// </summary>
        public Color HighlightColor
        {
            get { return _highlightColor; }
            set
            {
                _highlightColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set the maximum (up and down) shuffle used when swapping sequence items.
        /// </summary>
        public float VerticalShuffleAmount
        {
            get { return _swapShift; }
            set
            {
                // Negative values are clamped, so setting -5 stores 0 and disables both the
                // vertical shuffle and the extra vertical inset.
                _swapShift = Math.Max(0, value);
                Invalidate();
            }
        }

        private void ItemChanged(SequenceItem sender)
        {
            Invalidate();
        }

        private void CollectionCleared(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void SequenceBox_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Only records the pair and restarts the clock; DrawSequence skips both in its normal pass
        /// and draws them separately until _timer_Tick clears them.
        /// </summary>
        private void ItemsSwapped(SequenceItemCollection sender, SequenceItem front, SequenceItem back)
        {
            _swapFront = front;
            _swapBack = back;
            StartAnimation();
            Invalidate();
        }

        /// <summary>
        /// Subscribing here makes later property changes on the item repaint the control; marking
        /// it as _adding makes it grow in from zero width.
        /// </summary>
        private void ItemAdded(SequenceItemCollection sender, SequenceItem item)
        {
            item.SequenceItemChanged += ItemChanged;
            _adding = item;
            StartAnimation();
            Invalidate();
        }

        private void ItemRemoved(SequenceItemCollection sender, SequenceItem item)
        {
            // Unsubscribes so a removed item no longer triggers repaints of this control.
            item.SequenceItemChanged -= ItemChanged;
            Invalidate();
        }

        private void StartAnimation()
        {
            _animateStart = DateTime.Now;
            // Starts the repaint loop; _timer_Tick turns it off once AnimateLength has passed.
            _timer.Enabled = true;
        }

        private void DrawSequenceItem(Graphics g, SequenceItem item, RectangleF rect, bool highlight)
        {
            // Shrinks the slot by 2 px on the left and right and by 2 × (shift + 1) px at the top
            // and bottom; with the default shift of 3 that is 8 px each, leaving room for the ±
            // shift offset during swaps.
            rect.Inflate(-2, -2 * (_swapShift + 1));

            // Items pending an update are drawn in a fixed pale fill and bold text instead of
            // their own color.
            var color = (item.IsPendingUpdate ? VesselAddedColor : item.Color);
            using(var brush = new SolidBrush(color))
                g.FillRoundedRectangle(brush, rect);

            if(highlight)
            {
                // Both points share x = 0, so the gradient runs only vertically, from
                // HighlightColor just above the item to transparent just below it.
                var topRect = new Point(0, (int)rect.Top - 1);
                var topRectBottom = new Point(0, (int)rect.Bottom + 1);

                using(var lsTop = new LinearGradientBrush(topRect, topRectBottom, HighlightColor, Color.Transparent))
                    g.FillRoundedRectangle(lsTop, rect);
            }

            var ssFont = Font;
            if(item.IsPendingUpdate)
                ssFont = new Font(Font, FontStyle.Bold);

            // draw inner text content
            var origClip = g.Clip;
            // Clipping to the item keeps long text from spilling into neighbors; the previous clip
            // is restored before the temporary region is disposed.
            using(g.Clip = new Region(rect))
            using(var brush = new SolidBrush(ForeColor))
            {
                // Falls back to ShortText when the full Text does not fit, and back to Text again
                // when ShortText is null.
                var toRender = g.WillCenteredStringFit(item.Text, ssFont, rect)
                                   ? item.Text
                                   : (item.ShortText ?? item.Text);

                g.DrawCenteredString(toRender, ssFont, brush, rect, true);
                g.Clip = origClip;
            }

            RectangleF outlineRect;
            Color outlineColor;
            float lineWidth;

            // The selected item gets a 2 px outline in SolletraConstants.S3GuiBlue; every other
            // item gets a 1 px outline in BorderColor.
            if(_selectedScheduleItemID == item.ScheduleItemID)
            {
                outlineRect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
                outlineColor = SolletraConstants.S3GuiBlue;
                lineWidth = 2;
            }
            else
            {
                outlineRect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
                outlineColor = BorderColor;
                lineWidth = 1;
            }
            using(var pen = new Pen(outlineColor, lineWidth))
                g.DrawRoundedRectangle(pen, outlineRect);
        }

        private void DrawSequence(Graphics g, SequenceItemCollection sequence)
        {
            // Widths are fractions of ValueSum, so the whole layout scales to the current client
            // width on every paint.
            var sum = sequence.ValueSum;

            // nothing to render if the sequence has no value
            if(sum == 0)
                return;

            // tween between 0 and 1
            var p = Math.Min(1, (DateTime.Now.Subtract(_animateStart)).TotalMilliseconds / AnimateLength.TotalMilliseconds);
            float v = (float)AnimateTween.GetValue(p);

            // if we have an item being added (animates from 0 to its value), fudge the 
            // sum by subtracting its value then adding it back in proportional to the tween value.
            if(_adding != null)
            {
                // Lets the other items make room gradually. For example, with sum 100, an added
                // item of 40 and v = 0.5, sum becomes 60 + 20 = 80, so the new item takes 20/80 of
                // the width and the rest take 60/80.
                sum -= _adding.Value;
                sum += (_adding.Value) * v;
                sum = Math.Max(float.Epsilon, sum); // prevent div-by-zero
            }

            var oldSmoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;


            // A dragged item keeps the highlight even when the pointer is over another item.
            var itemToHighlight = _draggedItem ?? _mouseOverItem;

            // draw main sequence elements
            var minSwapX = 0f;
            var maxSwapX = 0f;

            // Evaluated lazily against the adjusted sum; annotations at or beyond the current
            // total are not drawn.
            var annotations = Annotations.Where(a => a.Key < sum);
            // The header row and the annotation row each reserve one font height only when they
            // have content, pushing the items down.
            float headerSize = String.IsNullOrEmpty(_headerText) ? 0 : GraphicsHelper.GetSizeInPixels(Font);
            float annotationHeight = annotations.Any() ? GraphicsHelper.GetSizeInPixels(Font) : 0;

            float x = 0;
            // x accumulates in Value units. For example, values 50, 60, 30 (sum 140) in a 280 px
            // control start at 0, 100 and 220 px and are 100, 120 and 60 px wide.
            foreach(var item in sequence)
            {
                float pos = (x / sum) * ClientSize.Width;
                // Swapped items only record their normal left edge and advance x by their full
                // Value, so later items keep their final positions while the pair is drawn
                // separately.
                if(item == _swapFront) minSwapX = pos;
                if(item == _swapBack) maxSwapX = pos;
                if(item == _swapFront || item == _swapBack)
                {
                    x += item.Value;
                    continue;
                }

                float itemSum = item.Value;
                if(item == _adding) itemSum = Math.Max(float.Epsilon, v * itemSum);

                float width = (itemSum / sum) * ClientSize.Width;
                var rect = new RectangleF(pos, headerSize + annotationHeight, width, ClientSize.Height - headerSize - annotationHeight);
                // Rounds each edge to the nearest whole pixel before drawing.
                rect.X = (int)(rect.Left + 0.5);
                rect.Width = (int)(rect.Width + 0.5);
                rect.Y = (int)(rect.Top + 0.5);
                rect.Height = (int)(rect.Height + 0.5);
                DrawSequenceItem(g, item, rect, item == itemToHighlight);

                x += itemSum;
            }

            // The pair is drawn after the regular items, so it appears on top of any neighbor it
            // overlaps while sliding.
            if(_swapFront != null && _swapBack != null)
            {
                // in the case of a swap, we need to explicitly render by position: there's 
                // a shuffle that occurs during a swap operation, and we don't want the 
                // swapped elements to shift underneath from the normal animation behavior.

                var minSwapSideX = Math.Min(minSwapX, maxSwapX);
                var maxSwapSideX = Math.Max(minSwapX, maxSwapX);
                // minSwapSide is whichever of the pair currently lies further left in the
                // collection's layout, and maxSwapSide the other.
                var minSwapSide = (minSwapSideX == minSwapX) ? _swapFront : _swapBack;
                var maxSwapSide = (maxSwapSideX == minSwapX) ? _swapFront : _swapBack;

                var leftWidth = (minSwapSide.Value / sum) * ClientSize.Width;
                var rightWidth = (maxSwapSide.Value / sum) * ClientSize.Width;

                // These are the pair's positions in the other order: the left item placed after
                // the right item's width, and the right item placed at the left slot. Each item's
                // x is blended between its current and source positions with weight 1 − v.
                var maxSwapSideSourceX = minSwapSideX + rightWidth;
                var minSwapSideSourceX = minSwapSideX;

                var animLeftX = (float)Lerp.BlendValue(minSwapSideX, maxSwapSideSourceX, 1 - v);
                var animRightX = (float)Lerp.BlendValue(maxSwapSideX, minSwapSideSourceX, 1 - v);

                // Follows a parabola in raw progress p rather than v: 0 at the start and end and
                // the full _swapShift at p = 0.5. For example, a shift of 3 at p = 0.25 gives 3 ×
                // (1 − 0.25) = 2.25 px.
                var shift = (float)(_swapShift * (1 - (2 * p - 1) * (2 * p - 1)));
                var swapHeight = ClientSize.Height - headerSize - annotationHeight;

                Action<float> drawRightSwap = (s) => DrawSequenceItem(
                    g,
                    maxSwapSide,
                    new RectangleF(animRightX, (float)s + headerSize + annotationHeight, rightWidth, swapHeight),
                    maxSwapSide == itemToHighlight);

                Action<float> drawLeftSwap = (s) => DrawSequenceItem(
                    g,
                    minSwapSide,
                    new RectangleF(animLeftX, (float)s + headerSize + annotationHeight, leftWidth, swapHeight),
                    minSwapSide == itemToHighlight);

                // Whichever side it is, _swapFront is offset downward by +shift and drawn last so
                // it lies on top, while its partner is lifted by −shift.
                if(minSwapSide == _swapFront)
                {
                    drawRightSwap(-shift); 
                    drawLeftSwap(shift);
                }
                else
                {
                    drawLeftSwap(-shift);
                    drawRightSwap(shift);
                }
            }

            if(!String.IsNullOrEmpty(_headerText))
            {
                var headerTextSize = g.MeasureString(_headerText, Font);
                // Centers the header and pins it to x = 0 when it is wider than the control.
                var adjust = Math.Max((ClientSize.Width - headerTextSize.Width) / 2, 0);
                var yAdjust = 0;

                using(var brush = new SolidBrush(ForeColor))
                {
                    g.DrawString(_headerText, Font, brush, adjust, yAdjust);
                }
            }

            foreach(var item in annotations)
            {
                var a = item.Value;
                var ts = g.MeasureString(a.Text, Font);
                // Annotations sit 3 px below the header row, or 3 px from the top when there is no
                // header.
                var baseHeight = 3 + (String.IsNullOrEmpty(_headerText) ? 0 : headerSize);

                // Centered annotations are moved left by half their width, then clamped to the
                // control. The upper clamp is applied last, so text wider than the control starts
                // at a negative x.
                var basePos = ((item.Key / sum) * ClientSize.Width) + ((a.Align == AnnotationAlignment.Center) ? -ts.Width / 2 : 0);
                basePos = Math.Max(basePos, 0);
                basePos = Math.Min(basePos, ClientSize.Width - ts.Width);

                using(var brush = new SolidBrush(ForeColor))
                {
                    g.DrawString(a.Text, Font, brush, basePos, baseHeight);
                }
            }

            // Restores the caller's smoothing mode, since the same Graphics is shared with base
            // painting.
            g.SmoothingMode = oldSmoothing;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The designer gets the static sample items; at run time the live collection is drawn.
            DrawSequence(pe.Graphics, (this.DesignMode ? DesignItems : SequenceItems));
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // invalidate every tick, since this is purely animation driven.
            Invalidate();
            
            // Repaints once more on the final tick after the state is cleared, so the finished
            // layout is drawn without swap offsets or a growing item.
            if(DateTime.Now.Subtract(_animateStart) > AnimateLength)
            {
                _swapFront = null;
                _swapBack = null;
                _adding = null;
                _timer.Enabled = false;
            }
        }

        private struct Annotation
        {
            public string Text { get; set; }
            public AnnotationAlignment Align { get; set; }
        }

        private enum AnnotationAlignment
        {
            Left,
            Center
        }

        /// <summary>
        /// A horizontal pixel span of one item in the unanimated layout.
        /// </summary>
        private struct ScaledDimensions
        {
            public float Left;
            public float Width;
            public float Right { get { return Left + Width; } }
        }

        /// <summary>
        /// Uses full item Values with no animation adjustment; returns null when the sum is 0 or
        /// the item is not in SequenceItems.
        /// </summary>
        private ScaledDimensions? GetItemDimensions(SequenceItem target)
        {
            float sum = SequenceItems.ValueSum;
            if(sum == 0) return null;

            float x = 0;
            for(var i = 0; i < SequenceItems.Count; i++)
            {
                var item = SequenceItems[i];
                if(item == target)
                {
                    return new ScaledDimensions {
                        Left = (x / sum) * ClientSize.Width,
                        Width = (item.Value / sum) * ClientSize.Width,
                    };
                }
                x += item.Value;
            }

            return null;
        }

        /// <summary>
        /// Returns -1 in design mode, within VerticalShuffleAmount pixels of the top or bottom
        /// edge, when the sum is 0, or when no span contains the point. Both ends of a span are
        /// inclusive, so a point exactly on a boundary matches the earlier item.
        /// </summary>
        private int MapPointToItemIndex(Point location)
        {
            if(DesignMode) return -1;
            if(location.Y < VerticalShuffleAmount || location.Y > Height - VerticalShuffleAmount) return -1;

            float sum = SequenceItems.ValueSum;
            if(sum == 0) return -1;
            float x = 0;
            for(var i = 0; i < SequenceItems.Count; i++)
            {
                var item = SequenceItems[i];
                float px = (x / sum) * ClientSize.Width;
                float width = (item.Value / sum) * ClientSize.Width;

                x += item.Value;

                if(location.X < px) continue;
                if(location.X > px + width) continue;

                return i;
            }
            return -1;
        }

        private void SequenceControl_MouseClick(object sender, MouseEventArgs e)
        {
            if(DesignMode) return;
            // Clicks are ignored while a drag is in progress.
            if(_mouseDragging) return;
            var handler = SequenceItemClicked;
            if(handler == null) return;
            var index = MapPointToItemIndex(e.Location);
            if(index == -1) return;
            handler(this, new SequenceItemClickedEventArgs {
                Item = SequenceItems[index],
                ItemIndex = index,
                Button = e.Button,
                Clicks = e.Clicks
            });
        }

        /// <summary>
        /// Repaints only when the hovered item changes, including a change to no item.
        /// </summary>
        private void UpdateHoveredItem(Point mouse)
        {
            var oldItem = _mouseOverItem;
            _mouseOverItem = null;

            var index = MapPointToItemIndex(mouse);
            if(index == -1)
            {
                if(oldItem != null) Invalidate();
                return;
            }

            _mouseOverItem = SequenceItems[index];
            if(_mouseOverItem != oldItem) Invalidate();
        }

        private void SequenceControl_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateHoveredItem(e.Location);
            var index = MapPointToItemIndex(e.Location);
            if(index == -1) return;
            var item = SequenceItems[index];
            // Hovering is updated for any button, but only left-button movement over an item
            // starts or continues a drag.
            if(e.Button != MouseButtons.Left) return;

            // NOTE: we don't actually modify the SequenceItemCollection in the control:
            // instead, we limit dragging to toggling a flag on the target item, and send
            // the attempted drop to the host which can potentially ignore it since the
            // scheduling constraints must be honored. (e.g. if you try to drag a palindromic
            // schedule with a 50-minute interval down past its opposite panel, it will
            // just snap back into place).

            if(_mouseDragging)
            {
                // Moving within the item last recorded as dragged reports nothing.
                if(_draggedItem == item) return;
                
                var oldIndex = SequenceItems.IndexOf(_draggedItem);
                if(oldIndex == -1) return; // must have been removed

                var handler = SequenceItemDragged;
                if(handler == null) return;

                // Direction comes from index order: moving to an item with a lower index than the
                // dragged one is Left. For example, dragging item 1 onto item 3 is Right.
                var dir = (oldIndex > index) ? DragDirection.Left : DragDirection.Right;
                if(_lastDragDirection.HasValue && _lastDragDirection.Value != dir)
                {
                    var oldSize = GetItemDimensions(_draggedItem);
                    var newSize = GetItemDimensions(item);
                    if(!oldSize.HasValue || !newSize.HasValue) return;

                    // When the drag reverses, the pointer must lie within a span one old-item
                    // width wide. For example, dragging right with the old item at Left 100, Width
                    // 60 and the target 40 px wide gives a required span of 140–200 px.
                    var moveArea = new ScaledDimensions {
                        Left = (dir == DragDirection.Right) ? oldSize.Value.Left + newSize.Value.Width : newSize.Value.Left,
                        Width = oldSize.Value.Width
                    };

                    // if the mouse is within the old item's area, don't signal the move - user
                    // has to cross the midpoint of the old item before it'll actually report the
                    // swap to us.
                    if(e.X < moveArea.Left || e.X > moveArea.Right) return;
                }
                
                _lastDragDirection = dir;
                // Reports the item that was being dragged; the host decides whether the collection
                // actually changes.
                handler(this, _draggedItem, dir);
            }

            // After a report, or on the first left-button move, the item under the pointer becomes
            // the reference for the next comparison.
            _mouseDragging = true;
            _draggedItem = item;
        }

        private void SequenceControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Repaints to remove the drag highlight, then resets all drag state so the next move
            // starts a fresh drag.
            if(_draggedItem != null) Invalidate();
            _lastDragDirection = null;
            _draggedItem = null;
            _mouseDragging = false;
            UpdateHoveredItem(e.Location);
        }

        private void SequenceControl_MouseLeave(object sender, EventArgs e)
        {
            // Drops the hover highlight when the pointer leaves; drag state is left to MouseUp.
            if(_mouseOverItem != null) Invalidate();
            _mouseOverItem = null;
        }
    }

    /// <summary>
    /// Carries the clicked item, its index in SequenceItems, and the mouse button and click count
    /// from the original event.
    /// </summary>
    public struct SequenceItemClickedEventArgs
    {
        public SequenceItem Item { get; set; }
        public int ItemIndex { get; set; }
        public MouseButtons Button { get; set; }
        public int Clicks { get; set; }
    }
}
