using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Models.GraphingView
{
	/// <summary>
	/// Represents a gating line in a DevExpress chart that can be dragged by the user.
	/// 
	/// To use:
	/// 
	/// Create a GatingLine() instance.
	/// Pass the ChartControl to Chart(chart).
	/// Pass ConstantLines to GateX() and GateY() to enable the visible lines to be associated with this object.
	/// Set initial values for GateValueX and GateValueY.
	/// Call EnableDrag() to register events and respond to dragging the gate.
	/// 
	/// Subscribe to the PropertyChanged event for dragging change notifications.
	/// </summary>
	public class GatingLine : INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Hit window in pixels on each side of a gate. The right edge is exclusive, so a line at
		/// pixel 200 is hit from 195 to 204.
		/// </summary>
		private const int MouseOverTolerancePixels = 5;

		public event PropertyChangedEventHandler PropertyChanged;

		private double _gateValueX;
		public double GateValueX
		{
			get { return _gateValueX; }
			set
			{
				if (_gateValueX != value)
				{
					_gateValueX = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GateValueX)));
				}
			}
		}

		private double _gateValueY;
		public double GateValueY
		{
			get { return _gateValueY; }
			set
			{
				if (_gateValueY != value)
				{
					_gateValueY = value;
					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GateValueY)));
				}
			}
		}

		private ChartControl _chart;
		private ConstantLine _gateX;
		private ConstantLine _gateY;
		private bool _rotated;
		private bool _registeredEvents;
		private bool _draggingX;
		private bool _draggingY;
		private Cursor _lastCursor;

		public GatingLine() { }

		public GatingLine Chart(ChartControl chart)
		{
			if (chart == null) throw new ArgumentNullException(nameof(chart));

			_chart = chart;

			return this;
		}

		public GatingLine GateX(ConstantLine gate)
		{
			if (gate == null) throw new ArgumentNullException(nameof(gate));

			_gateX = gate;

			return this;
		}

		public GatingLine GateY(ConstantLine gate)
		{
			if (gate == null) throw new ArgumentNullException(nameof(gate));

			_gateY = gate;

			return this;
		}

		public GatingLine Rotated(bool rotated)
		{
			_rotated = rotated;

			return this;
		}

		/// <summary>
		/// Requires Chart() to have been called first. The flag makes repeated calls attach the
		/// mouse handlers only once.
		/// </summary>
		public GatingLine EnableDrag()
		{
			if (_chart == null) throw new InvalidOperationException();

			if (!_registeredEvents)
			{
				_registeredEvents = true;

				_chart.MouseMove += _chart_MouseMove;
				_chart.MouseDown += _chart_MouseDown;
				_chart.MouseUp += _chart_MouseUp;
				_chart.MouseClick += _chart_MouseClick;
			}

			return this;
		}

		/// <summary>
		/// Does nothing unless EnableDrag ran. The gates and chart stay with the caller and are not
		/// disposed here.
		/// </summary>
		public GatingLine DisableDrag()
		{
			if (_registeredEvents)
			{
				if (_chart != null)
				{
					_chart.MouseMove -= _chart_MouseMove;
					_chart.MouseDown -= _chart_MouseDown;
					_chart.MouseUp -= _chart_MouseUp;
					_chart.MouseClick -= _chart_MouseClick;
				}
				_registeredEvents = false;
			}

			return this;
		}

		private void _chart_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			// Ignores events raised by any control other than the chart this gate was bound to.
			if (sender != _chart) return;

			// Stop dragging if the left mouse button is up, but we think we are dragging.
			bool stillDragging = _draggingX || _draggingY;
			bool leftMouseButtonIsUp = (e.Button & MouseButtons.Left) == 0;
			if (stillDragging && leftMouseButtonIsUp)
			{
				// Normally MouseUp would have reset these flags, but apparently a drag operation hijacks
				// the future mouse move events and we never get the notice. Catch it here and correct the flags.
				_draggingX = false;
				_draggingY = false;
				// Releases the capture taken in MouseDown so the chart stops receiving mouse input
				// from outside its bounds.
				_chart.Capture = false;
			}

			DiagramCoordinates pointCoordinates = Diagram.PointToDiagram(e.Location);

			if (_draggingX && _draggingY)
			{
				GateValueX = pointCoordinates.NumericalArgument;
				GateValueY = pointCoordinates.NumericalValue;
			}
			else if (_draggingX)
			{
				// Normally NumericalArgument would be used for the x coordinates and NumericalValue for the y coordinates.
				// But if the chart is rotated, you need to switch it around.
				if (_rotated)
				{
					GateValueY = pointCoordinates.NumericalArgument;
				}
				else
				{
					GateValueX = pointCoordinates.NumericalArgument;
				}

			}
			else if (_draggingY)
			{
				// Normally NumericalArgument would be used for the x coordinates and NumericalValue for the y coordinates.
				// But if the chart is rotated, you need to switch it around.
				if (_rotated)
				{
					GateValueX = pointCoordinates.NumericalValue;
				}
				else
				{
					GateValueY = pointCoordinates.NumericalValue;
				}
			}

			// The cursor is chosen after the gate values are updated, so it reflects the line's
			// new position.
			bool isOverGateX = IsOverGateX(pointCoordinates);
			bool isOverGateY = IsOverGateY(pointCoordinates);
			if (pointCoordinates.IsEmpty)
			{
				ResetCursor();
			}
			else if (isOverGateX && isOverGateY)
			{
				var cursor = Cursors.Cross;
				SetCursor(cursor);
			}
			else if (isOverGateX)
			{
				// When the chart is rotated, the X gate is horizontal and so drags vertically.
				var cursor = _rotated ? Cursors.SizeNS : Cursors.SizeWE;
				SetCursor(cursor);
			}
			else if (isOverGateY)
			{
				// When the chart is rotated, the Y gate is vertical and so drags horizontally.
				var cursor = _rotated ? Cursors.SizeWE : Cursors.SizeNS;
				SetCursor(cursor);
			}
			else
			{
				ResetCursor();
			}
		}

		private void _chart_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender != _chart) return;

			DiagramCoordinates pointCoordinates = Diagram.PointToDiagram(e.Location);
			bool isOverGateX = IsOverGateX(pointCoordinates);
			bool isOverGateY = IsOverGateY(pointCoordinates);

			// See if we clicked both at the same time. If so, drag both.
			if (isOverGateX && isOverGateY)
			{
				_chart.Capture = true;
				_draggingX = true;
				_draggingY = true;
			}
			// If we clicked the X gate...
			else if (isOverGateX)
			{
				_chart.Capture = true;
				_draggingX = true;
			}
			// If we clicked the Y gate...
			else if (isOverGateY)
			{
				_chart.Capture = true;
				_draggingY = true;
			}
		}

		private void _chart_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender != _chart) return;

			DiagramCoordinates pointCoordinates = Diagram.PointToDiagram(e.Location);

			_chart.Capture = false;
			_draggingX = false;
			_draggingY = false;
		}

		private void _chart_MouseClick(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender != _chart) return;
			// WinForms raises MouseClick before MouseUp, so the flags are still set when a click
			// ends a drag. Returning here keeps the dragged value instead of snapping both gates
			// to the release point.
			if (_draggingX || _draggingY) return;

			DiagramCoordinates pointCoordinates = Diagram.PointToDiagram(e.Location);
			if (pointCoordinates.IsEmpty) return;

			// A plain click moves both gates to the clicked point, with argument and value swapped
			// on a rotated chart.
			if (_rotated)
			{
				GateValueX = pointCoordinates.NumericalValue;
				GateValueY = pointCoordinates.NumericalArgument;
			}
			else
			{
				GateValueX = pointCoordinates.NumericalArgument;
				GateValueY = pointCoordinates.NumericalValue;
			}
		}

		private XYDiagram Diagram
		{
			get
			{
				if (_chart == null) throw new ArgumentNullException(nameof(_chart));

				// Returns null for any non-XY diagram. Every caller dereferences the result, so
				// gating only works on an XYDiagram.
				return _chart.Diagram as XYDiagram;
			}
		}

		// Remembers the cursor that was in place before the first change.
		private void SetCursor(Cursor cursor)
		{
			// Only the first change records the original cursor. Moving between gates therefore
			// never saves one of our own resize cursors as the one to restore.
			if (_lastCursor == null) _lastCursor = _chart.Cursor;
			_chart.Cursor = cursor;
		}

		private void ResetCursor()
		{
			// No-op when nothing was saved, so the chart's cursor is untouched while the mouse
			// stays away from the gates.
			if (_lastCursor == null) return;

			_chart.Cursor = _lastCursor;
			_lastCursor = null;
		}

		private bool IsOverGateX(DiagramCoordinates coords)
		{
			if (_gateX == null) return false;

			// AxisValue is an object, and this unboxing cast only succeeds for a boxed double. A
			// gate on a non-numeric axis throws here.
			double lineValue = (double)_gateX.AxisValue;

			double diagramMinY = (double)Diagram.AxisY.VisualRange.MinValue;
			double diagramMaxY = (double)Diagram.AxisY.VisualRange.MaxValue;
			// Only one pixel axis is compared below, so the other coordinate just has to land on
			// the diagram. A range of 0 to 100 gives 50.
			double lineYCoord = new double[] { diagramMinY, diagramMaxY }.Average();
			Point linePoint = Diagram.DiagramToPoint((double)lineValue, (double)lineYCoord).Point;

			// The cursor is converted back to pixels so that both points are compared in the same
			// space as the tolerance.
			Point cursorPoint = Diagram.DiagramToPoint(coords.NumericalArgument, coords.NumericalValue).Point;

			// Would the point reasonably be over our line?
			bool isOverGate = false;
			if (_rotated)
			{
				int tolerance = MouseOverTolerancePixels;
				int minY = linePoint.Y - tolerance;
				int maxY = linePoint.Y + tolerance;
				isOverGate = minY <= cursorPoint.Y && cursorPoint.Y < maxY;
			}
			else
			{
				int tolerance = MouseOverTolerancePixels;
				int minX = linePoint.X - tolerance;
				int maxX = linePoint.X + tolerance;
				isOverGate = minX <= cursorPoint.X && cursorPoint.X < maxX;
			}
			return isOverGate;
		}

		private bool IsOverGateY(DiagramCoordinates coords)
		{
			if (_gateY == null) return false;

			double lineValue = (double)_gateY.AxisValue;

			double diagramMinX = (double)Diagram.AxisX.VisualRange.MinValue;
			double diagramMaxX = (double)Diagram.AxisX.VisualRange.MaxValue;
			double lineXCoord = new double[] { diagramMinX, diagramMaxX }.Average();
			Point linePoint = Diagram.DiagramToPoint((double)lineXCoord, (double)lineValue).Point;

			Point cursorPoint = Diagram.DiagramToPoint(coords.NumericalArgument, coords.NumericalValue).Point;

			// Would the point reasonably be over our line?
			bool isOverGate = false;
			if (_rotated)
			{
				int tolerance = MouseOverTolerancePixels;
				int minX = linePoint.X - tolerance;
				int maxX = linePoint.X + tolerance;
				isOverGate = minX <= cursorPoint.X && cursorPoint.X < maxX;
			}
			else
			{
				int tolerance = MouseOverTolerancePixels;
				int minY = linePoint.Y - tolerance;
				int maxY = linePoint.Y + tolerance;
				isOverGate = minY <= cursorPoint.Y && cursorPoint.Y < maxY;
			}
			return isOverGate;
		}

		#region IDisposable Support
		private bool _disposed = false;

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					// Disposal only unhooks the chart events. Repeated Dispose calls do nothing.
					DisableDrag();
				}

				_disposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
	}
}
