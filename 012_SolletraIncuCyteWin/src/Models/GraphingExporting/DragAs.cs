/*
 * Defines a closed set of three drag modes for a graph, each pairing a short name with an
 * instruction for the user: drag out as an image, drop onto another graph as an overlay, or drag
 * out as a text data table.
 */
namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	public class DragAs {

		#region variables
		private readonly string _name;
		private readonly string _description;
		#endregion variables

		#region constructor
		/// <summary>
		/// The constructor is private, so the three static instances below are the only values that
		/// exist.
		/// </summary>
		private DragAs(string name, string description) {
			_name = name;
			_description = description;
		}
		#endregion constructor

		#region properties
		public string Name {
			get {
				return _name;
			}
		}
		public string Description {
			get {
				return _description;
			}
		}
		#endregion properties

		#region resources
		public static DragAs Image = new DragAs("Image to Document", "Right-click (and hold) on this graph and drag into another application as an image.");
		public static DragAs Graph = new DragAs("Graph on Graph", "Right-click (and hold) on this graph and drag onto another to create a graph overlay.");
		public static DragAs Text = new DragAs("Raw Data to Document", "Right-click (and hold) on this graph and drag into another application as a text data table.");
		#endregion resources

		#region Overrides
		/// <summary>
		/// Returns the short name, so any control that displays the object shows text such as
		/// "Graph on Graph".
		/// </summary>
		public override string ToString() {
			return _name;
		}
		#endregion Overrides
	}
}
