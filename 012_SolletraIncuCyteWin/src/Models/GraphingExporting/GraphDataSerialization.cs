/*
 * Converts drag-and-drop graph data to a plain-text form and back. The text is a JSON block
 * followed by sections, each opened by a fixed marker line. Time plots add their vessel and plot
 * as XML, plus palettes, marker settings and customizations as JSON. Other graphs add only a
 * custom palette and the cell-trace customizations. FromSerializedString splits the text on the
 * same markers, so both methods must keep the same set and order of sections. A custom binder
 * limits which types the embedded type names may resolve to.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Licenses;
using Solletra.IncuCyte.Models.Domain.Users;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Palettes, marker lists, Vessel and TimePlot carry JsonIgnore, so they stay out of the
	/// leading JSON and are written as their own sections. GraphID, GraphType, CellTraces,
	/// CellTraceCustomizations and the public YAxisTitle field go into that JSON.
	/// </summary>
	public class GraphDragDropGraphData
	{
		[Newtonsoft.Json.JsonIgnore]
		public Dictionary<string, Color> ReplicatePalette;
		[Newtonsoft.Json.JsonIgnore]
		public List<Color> CustomPalette;
		[Newtonsoft.Json.JsonIgnore]
		public List<MarkerKind> CustomMarkerKind;
		[Newtonsoft.Json.JsonIgnore]
		public List<int> CustomMarkerSize;

		[JsonIgnore]
		public SavedGraphVessel Vessel { get; set; }

		public Guid GraphID { get; set; }

		public DragDropGraphType GraphType { get; set; }

		public List<CellTrace> CellTraces { get; set; }

		public GraphCustomizationData CellTraceCustomizations { get; set; }

		[JsonIgnore]
		public TimePlotGraphData TimePlot { get; set; }

		public string YAxisTitle;

		/// <summary>
		/// Every call builds new settings. TypeNameHandling.All writes a $type on each object,
		/// PreserveReferencesHandling.Objects writes $id/$ref so shared objects are stored once,
		/// and every $type read back passes through GraphDataTypeBinder.
		/// </summary>
		private static JsonSerializerSettings GetDefaultJsonSettings() =>
			new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All /* for serializing derived type instances */,
				ReferenceLoopHandling = ReferenceLoopHandling.Serialize, PreserveReferencesHandling = PreserveReferencesHandling.Objects,
				SerializationBinder = new GraphDataTypeBinder() };

		public string SerializeToString()
		{
			// The dictionary becomes a list of key/wrapper pairs. A null palette gives an empty
			// list, which still produces a section that reads back as an empty dictionary.
			var replicatePaletteToSerialize = new List<KeyValuePair<string, SerializeColorPaletteWrapper>>();
			if (ReplicatePalette != null)
			{
				foreach( var replicatePath in ReplicatePalette?.Keys )
				{
					replicatePaletteToSerialize.Add( new KeyValuePair<string, SerializeColorPaletteWrapper>(
						replicatePath, new SerializeColorPaletteWrapper { Color = ReplicatePalette[replicatePath] } ) );
				}
			}

			List<SerializeColorPaletteWrapper> customPaletteToSerialize = CustomPalette == null
				? new List<SerializeColorPaletteWrapper>()
				: CustomPalette.Select( c => new SerializeColorPaletteWrapper { Color = c } ).ToList();

			List<SerializeMarkerKind> customMarkerKindToSerialize = CustomMarkerKind == null
				? new List<SerializeMarkerKind>()
				: CustomMarkerKind.Select( c => new SerializeMarkerKind { markerKind = c } ).ToList();

			List<SerializeMarkerSize> customMarkerSizeRCToSerialize = CustomMarkerSize == null
				? new List<SerializeMarkerSize>()
				: CustomMarkerSize.Select( c => new SerializeMarkerSize { markerSize = c }).ToList();

			var sb = new StringBuilder();
			// The leading JSON always comes first, and AppendLine ends every section with a
			// newline before the next marker.
			sb.AppendLine( JsonConvert.SerializeObject( this, GetDefaultJsonSettings() ) );
			// This branch needs both Vessel and TimePlot set, since it reads TimePlot.SupportData.
			// Its section order is mirrored by the index order used when reading back.
			if(this.GraphType == DragDropGraphType.TimePlot )
			{
				var vtToSave = new SerializeScanVessel().SetVessel(this.Vessel);
				vtToSave.Serialize();

				sb.AppendLine("SERIALIZED_VESSEL");
				sb.AppendLine(vtToSave.VesselXml.ToString());

				sb.AppendLine("CUSTOM_PALETTE_FOLLOWS");
				sb.AppendLine( JsonConvert.SerializeObject( customPaletteToSerialize, GetDefaultJsonSettings()) );

				sb.AppendLine("CUSTOM_MARKERKIND_FOLLOWS");
				sb.AppendLine( JsonConvert.SerializeObject( customMarkerKindToSerialize, GetDefaultJsonSettings()) );

				sb.AppendLine("CUSTOM_MARKERSIZE_FOLLOWS");
				sb.AppendLine( JsonConvert.SerializeObject( customMarkerSizeRCToSerialize, GetDefaultJsonSettings()) );

				sb.AppendLine("REPLICATE_PALETTE_XML_FOLLOWS");
				sb.AppendLine( JsonConvert.SerializeObject( replicatePaletteToSerialize, GetDefaultJsonSettings() ) );

				sb.AppendLine("CUSTOMIZATION_DATA");
				sb.AppendLine( JsonConvert.SerializeObject( TimePlot.SupportData.GraphCustomizations, GetDefaultJsonSettings()));

				sb.AppendLine("TIMEPLOT_XML_FOLLOWS");
				sb.AppendLine( TimePlot.Serialize().ToString());
			}
			else
			{
				// Non-time-plot graphs write only two sections, so marker and replicate settings
				// are not kept for them.
				sb.AppendLine("CUSTOM_PALETTE_FOLLOWS");
				sb.AppendLine( JsonConvert.SerializeObject( customPaletteToSerialize, GetDefaultJsonSettings()));

				sb.AppendLine("CUSTOMIZATION_DATA");
				sb.AppendLine( JsonConvert.SerializeObject( CellTraceCustomizations, GetDefaultJsonSettings()));
			}

			return sb.ToString();
		}

		public static GraphDragDropGraphData FromSerializedString( string serializedArgs, IncuCyteUserPreferences prefs, User user )
		{
			try
			{
				string argsStr = serializedArgs;
				GraphDragDropGraphData gd;
				// The time-plot layout is recognised solely by the presence of its last marker.
				if(argsStr.Contains("TIMEPLOT_XML_FOLLOWS"))
				{
					// Splitting on all seven markers yields the pieces in written order. They are:
					// [0] leading JSON, [1] vessel XML, [2] custom palette, [3] marker kinds, [4]
					// marker sizes, [5] replicate palette, [6] customizations, [7] time-plot XML.
					// That gives eight parts.
					var parts = argsStr.Split(new [] {"TIMEPLOT_XML_FOLLOWS", "REPLICATE_PALETTE_XML_FOLLOWS",
						"CUSTOM_MARKERSIZE_FOLLOWS", "CUSTOM_MARKERKIND_FOLLOWS", "CUSTOM_PALETTE_FOLLOWS", "CUSTOMIZATION_DATA", "SERIALIZED_VESSEL"}, StringSplitOptions.None );
					SnAssert.IsTrue(parts.Length == 8);

					gd = JsonConvert.DeserializeObject<GraphDragDropGraphData>(parts[0], GetDefaultJsonSettings());
					var desv = new DeserializeScanVessel().SetVesselXml(XElement.Parse(parts[1]));
					gd.Vessel = desv.Deserialize().Vessel;

					gd.CustomPalette = new List<Color>();
					var customPaletteLoaded = JsonConvert.DeserializeObject<List<SerializeColorPaletteWrapper>>(parts[2], GetDefaultJsonSettings());
					gd.CustomPalette = customPaletteLoaded.Select( c => c.Color ).ToList();

					gd.CustomMarkerKind = new List<MarkerKind>();
					var customMarkerKindLoaded = JsonConvert.DeserializeObject<List<SerializeMarkerKind>>(parts[3], GetDefaultJsonSettings());
					gd.CustomMarkerKind = customMarkerKindLoaded.Select( c => c.markerKind ).ToList();

					gd.CustomMarkerSize = new List<int>();
					var customMarkerSizeLoaded = JsonConvert.DeserializeObject<List<SerializeMarkerSize>>(parts[4], GetDefaultJsonSettings());
					gd.CustomMarkerSize = customMarkerSizeLoaded.Select( c => c.markerSize ).ToList();

					var replicatePaletteLoaded = JsonConvert.DeserializeObject<List<KeyValuePair<string, SerializeColorPaletteWrapper>>>(parts[5], GetDefaultJsonSettings());
					gd.ReplicatePalette = new Dictionary<string, Color>();
					// Dictionary.Add throws on a repeated replicate key, and the catch below then
					// turns the whole load into null.
					foreach( var kv in replicatePaletteLoaded )
					{
						gd.ReplicatePalette.Add(kv.Key, kv.Value.Color);
					}

					var graphCustomizations = JsonConvert.DeserializeObject<GraphCustomizationData>(parts[6]);
					// The support data depends on the vessel restored above, so the vessel section
					// must be read before the time plot.
					var supportData = new GraphSupportData(prefs, user, graphCustomizations, gd.Vessel);

					var timeplot = TimePlotGraphDataSerialization.Deserialize(XElement.Parse(parts[7]), "unknown", new List<GraphSupportData> { supportData });
					gd.TimePlot = timeplot;
				}
				else
				{
					// Two markers give three parts: the leading JSON, the palette and the
					// customizations.
					var parts = argsStr.Split(new [] { "CUSTOM_PALETTE_FOLLOWS", "CUSTOMIZATION_DATA", }, StringSplitOptions.None);
					SnAssert.IsTrue(parts.Length == 3);

					gd = JsonConvert.DeserializeObject<GraphDragDropGraphData>(parts[0], GetDefaultJsonSettings());
					gd.CustomPalette = new List<Color>();
					var customPaletteLoaded = JsonConvert.DeserializeObject<List<SerializeColorPaletteWrapper>>(parts[1], GetDefaultJsonSettings());
					gd.CustomPalette = customPaletteLoaded.Select( c => c.Color ).ToList();

					gd.CellTraceCustomizations = new GraphCustomizationData();
					var customization = JsonConvert.DeserializeObject<GraphCustomizationData>(parts[2]);
					gd.CellTraceCustomizations = customization;
				}

				return gd;
			}
			catch(Exception exc)
			{
				SnTrace.WriteLine(exc);
				return null;
			}
		}

		/// <summary>
		/// Each palette colour and marker value is wrapped in a one-field object. Because of
		/// TypeNameHandling.All, each element then carries a $type naming this nested class. The
		/// binder accepts that type because its namespace starts with "Solletra.".
		/// </summary>
		class SerializeColorPaletteWrapper
		{
			public Color Color;
		}

		class SerializeMarkerKind
		{
			public MarkerKind markerKind;
		}

		class SerializeMarkerSize
		{
			public int markerSize;
		}

		/// <summary>
		/// Resolves type names as the default binder does, then throws a JsonSerializationException
		/// for any type outside the allowed set.
		/// </summary>
		private sealed class GraphDataTypeBinder : DefaultSerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				var type = base.BindToType(assemblyName, typeName);
				if (!IsAllowed(type))
					throw new JsonSerializationException($"Type '{typeName}' is not permitted in graph data.");
				return type;
			}

			/// <summary>
			/// Arrays and constructed generics are checked part by part. For example,
			/// List&lt;KeyValuePair&lt;string, SerializeColorPaletteWrapper&gt;&gt; passes. This is
			/// because List`1 and KeyValuePair`2 are in System.Collections.Generic, string is
			/// listed, and the wrapper's namespace starts with "Solletra.".
			/// </summary>
			private static bool IsAllowed(Type type)
			{
				if (type.IsArray)
					return IsAllowed(type.GetElementType());
				if (type.IsGenericType && !type.IsGenericTypeDefinition)
					return IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
				// Comparing with typeof(Nullable<>) matches the open definition, so Nullable<int>
				// passes once its argument int is found primitive.
				return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
					|| type == typeof(Guid) || type == typeof(DateTime) || type == typeof(TimeSpan)
					|| type == typeof(Color) || type == typeof(Nullable<>)
					|| type.Namespace == "System.Collections.Generic"
					|| (type.Namespace != null && type.Namespace.StartsWith("Solletra."));
			}
		}
	}

	/// <summary>
	/// Holds a single string under the name EventArgs. The Serializable attribute marks it for .NET
	/// runtime serialization.
	/// </summary>
	[Serializable]
	public class SerializedDragDropEventArgs
	{
		public string EventArgs;
	}
}
