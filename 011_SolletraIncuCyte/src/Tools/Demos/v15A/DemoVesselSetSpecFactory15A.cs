/*
 * Builds a demo set from fixed vessel descriptions. CreateSetSpec reads the on/off flags of a
 * DemoVesselSetSpecConfig15A, calls one Create_* method for each flag that is on, and passes each
 * DemoVesselSpec it gets back to the inherited Add overloads. Each Create_* method fills a new
 * spec with several parts: the source vessel id, the demo vessel id it is expected to get, a fixed
 * list of scan times, Swells and SwellSites, a source device and local database name from the
 * nested constant classes, a position setter, a label and multi-line Notes. The 229 and 319
 * vessels are the one pair built to go together: Create_Z0_v229 and Create_Z0_v319(true) both
 * finish in Setv229_v319_Common and are added in a single call. None of these methods reads or
 * writes a field, so every call builds a new spec.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Text;

namespace Solletra.IncuCyte.Tools.Demos.v15A
{
	/// <summary>
	/// Add is not declared here, so both overloads CreateSetSpec calls come from the
	/// DemoVesselSetSpecFactory base class.
	/// </summary>
	public class DemoVesselSetSpecFactory15A : Solletra.IncuCyte.Tools.Demos.DemoVesselSetSpecFactory
	{
		/// <summary>
		/// Returns a set with one entry per enabled flag, plus a second entry for the combined
		/// 229/319 pair. A null config falls back to CreateCurrentPlan(), so callers can omit it.
		/// With every flag off, the result is the empty DemoVesselSetSpec constructed below.
		/// </summary>
		public DemoVesselSetSpec CreateSetSpec(DemoVesselSetSpecConfig15A config = null)
		{
			if (config == null) { config = DemoVesselSetSpecConfig15A.CreateCurrentPlan(); }
			var rslt = new DemoVesselSetSpec();

			// Flags are tested in this fixed sequence and Add is called in the same sequence, so
			// moving a line changes the order in which specs reach the set.
			if (config.z0_191) { var vsp = Create_Z0_v191(); Add(vsp, rslt); }
			// Both paths build a spec for source vessel 319 with VesselIdExpectedInDemo 3, so
			// allowing both would put that vessel into the set twice. The check runs after the 191
			// spec has been added, but the throw abandons rslt, so no partial set is returned.
			if (config.z0_229_319 && config.z0_319) { throw new InvalidOperationException("z0_229_319 and z0_319 are mutually exclusive; they cannot both be turned on."); }
			// The pair goes through the two-spec Add overload in one call, v229 first. The v319
			// spec is built with coexistWith229 true, so it carries the shared combined settings
			// instead of its standalone ones.
			if (config.z0_229_319) { var vsp1 = Create_Z0_v229(); var vsp2 = Create_Z0_v319(true); Add(vsp1, vsp2, rslt); }
			// Standalone 319 gets C2Unmix 0 and its own label and Notes.
			if (config.z0_319) { var vsp = Create_Z0_v319(false); Add(vsp, rslt); }
			if (config.z0_370) { var vsp = Create_Z0_v370(); Add(vsp, rslt); }
			if (config.z0_443) { var vsp = Create_Z0_v443(); Add(vsp, rslt); }
			if (config.z3_939) { var vsp = Create_Z3_v939(); Add(vsp, rslt); }
			if (config.z124_523) { var vsp = Create_Z124_v523(); Add(vsp, rslt); }
			if (config.z124_795) { var vsp = Create_Z124_v795(); Add(vsp, rslt); }
			if (config.z0_1223) { var vsp = Create_Z0_v1223(); Add(vsp, rslt); }
			if (config.z74_385) { var vsp = Create_Z74_v385(); Add(vsp, rslt); }
			if (config.z124_903) { var vsp = Create_Z124_v903(); Add(vsp, rslt); }
			return rslt;
		}
		/// <summary>
		/// Ten scan times from 1/22 to 1/25 and wells A6 to H6, which is one column across eight
		/// rows, read from source z0 at a single site.
		/// </summary>
		public DemoVesselSpec Create_Z0_v1223()
		{
			// A property set with "= { ... }" and no new is a collection initializer. It calls Add
			// on the collection the DemoVesselSpec constructor already created, so entries are
			// appended, not swapped in. The same holds for every ScanTimes, Swells and SwellSites
			// initializer below.
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 1223, // from zoom40000,
				VesselIdExpectedInDemo = 8,
				ScanTimes =
				{
					new ScanDateTime(2014, 1, 22, 16, 45),
					new ScanDateTime(2014, 1, 22, 20, 45),
					new ScanDateTime(2014, 1, 23,  0, 45),
					new ScanDateTime(2014, 1, 23,  8, 45),
					new ScanDateTime(2014, 1, 23, 14, 45),
					new ScanDateTime(2014, 1, 23, 20, 45),
					new ScanDateTime(2014, 1, 24,  2, 45),
					new ScanDateTime(2014, 1, 24, 12, 45),
					new ScanDateTime(2014, 1, 25, 12, 45),
					new ScanDateTime(2014, 1, 25, 16, 45),
				},
				Swells =
				{
					SwellDemo.Parse("A6"),
					SwellDemo.Parse("B6"),
					SwellDemo.Parse("C6"),
					SwellDemo.Parse("D6"),
					SwellDemo.Parse("E6"),
					SwellDemo.Parse("F6"),
					SwellDemo.Parse("G6"),
					SwellDemo.Parse("H6"),
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1),
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z0,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z0,
			};
			rslt.SetMiddleRight();
			rslt.LabelOverride = "Invasion and Migration";
			var sb = new StringBuilder();
			sb.AppendLine("Image Collection:");
			// Each line names a well and one of the scan times above in 12-hour form. For example,
			// 1/22 – 4:45pm is the ScanDateTime(2014, 1, 22, 16, 45) entry. Editing ScanTimes can
			// leave these lines naming scans that are no longer in the list.
			sb.AppendLine("A6 – 1/22 – 4:45pm");
			sb.AppendLine("B6 – 1/22 – 4:45pm");
			sb.AppendLine("D6 – 1/23 – 12:45am");
			sb.AppendLine("G6 – 1/23 – 2:45pm");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 1223 from zoom40000.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// Only the single scan time and wells H8 and H10 are set in both modes, and coexistWith229
		/// decides everything else. False gives the standalone training spec with C2Unmix 0 and its
		/// own label and Notes. True hands off to Setv229_v319_Common, which sets C2Unmix 0.08 and
		/// the combined label and Notes also used by Create_Z0_v229.
		/// </summary>
		public DemoVesselSpec Create_Z0_v319(bool coexistWith229)
		{
			var rslt = new DemoVesselSpec();
			rslt.VesselIdInSource = 319; // from zoom40000;
			// 3 is also the value Create_Z0_v229 uses, so in the combined path both specs of the
			// pair carry the same expected demo id.
			rslt.VesselIdExpectedInDemo = 3;
			rslt.ScanTimes.Add(new ScanDateTime(2012, 6, 13, 23, 56));
			rslt.Swells.Add(SwellDemo.Parse("H8"));
			rslt.Swells.Add(SwellDemo.Parse("H10"));
			if (!coexistWith229)
			{
				rslt.SwellSites.Add(SwellSiteDemo.Create1(1));
				rslt.C2Unmix = 0f;
				rslt.ZoomSourceDeviceDescriptor = DeviceDescriptors.z0;
				rslt.ZoomSourceLocalIcDbName = LocalIcDbNames.z0;
				rslt.SetMiddleRight();
				rslt.LabelOverride = "Training – Spectral Unmixing";
				var sb = new StringBuilder();
				sb.AppendLine("Image Collection:");
				sb.AppendLine("Turn off phase contrast");
				sb.AppendLine("");
				sb.AppendLine("H8 contains red positive cells – click on this image, change the % Red removed from Green to a value of 0%, turn off the red channel and turn on the green channel.");
				sb.AppendLine("You should see bleed through of a green signal – increase the % until all the green is removed (should be 8%).");
				sb.AppendLine("");
				sb.AppendLine("H10 contains green positive cells – click on this image, change the % Green removed from Red to a value of 10%, turn off the green channel and turn on the red channel.");
				sb.AppendLine("Adjust the minimum fluorescent value in the red channel to 0.0.");
				sb.AppendLine("You will notice that if you over correct for bleed through, holes will form in the image.");
				sb.AppendLine("Change the % Green removed from Red to a value of 0% and make note that it is less common to remove green from red.");
				sb.AppendLine("");
				sb.AppendLine("Originally VesselID 319 from zoom40000.");
				rslt.Notes = sb.ToString();
			} else {
				Setv229_v319_Common(rslt);
			}
			return rslt;
		}
		/// <summary>
		/// Applies every setting that v229 and the combined v319 share: one SwellSite, C2Unmix
		/// 0.08, the z0 device and database, SetMiddleRight, the label and the Notes. Editing it
		/// changes both halves of the combined vessel at once. Callers set VesselIdInSource,
		/// VesselIdExpectedInDemo, ScanTimes and Swells themselves, and this method leaves those
		/// untouched.
		/// </summary>
		private void Setv229_v319_Common(DemoVesselSpec val)
		{
			val.SwellSites.Add(SwellSiteDemo.Create1(1));
			// Standalone 319 uses 0 instead. Create_Z0_v443 is the only other spec here that sets
			// C2Unmix, also to 0.08, and the remaining specs leave it unset.
			val.C2Unmix = 0.08f;
			val.ZoomSourceDeviceDescriptor = DeviceDescriptors.z0;
			val.ZoomSourceLocalIcDbName = LocalIcDbNames.z0;
			val.SetMiddleRight();
			val.LabelOverride = "2-color_Proliferation_Apoptosis_Spectralunmixing";
			var sb = new StringBuilder();
			sb.AppendLine("Turn off phase contrast");
			sb.AppendLine("");
			sb.AppendLine("H8 contains red positive cells – click on this image, change the % Red removed from Green to a value of 0%, turn off the red channel and turn on the green channel.");
			sb.AppendLine("You should see bleed through of a green signal – increase the % until all the green is removed (should be 8%).");
			sb.AppendLine("");
			sb.AppendLine("H10 contains green positive cells – click on this image, change the % Green removed from Red to a value of 10%, turn off the green channel and turn on the red channel.");
			sb.AppendLine("Adjust the minimum fluorescent value in the red channel to 0.0.");
			sb.AppendLine("You will notice that if you over correct for bleed through, holes will form in the image.");
			sb.AppendLine("Change the % Green removed from Red to a value of 0% and make note that it is less common to remove green from red.");
			sb.AppendLine("");
			// The text describes both source vessels as combined, so the identical Notes appear on
			// both specs of the pair.
			sb.AppendLine("Originally VesselID 229 (All except 13 June 2012. Only Image 1) and 319 (13 June 2012) from zoom40000. The two vessels were combined.");
			val.Notes = sb.ToString();
		}
		/// <summary>
		/// Twelve scan times across 4/12 to 4/14 and six wells, followed by the shared settings.
		/// VesselIdExpectedInDemo 3 matches the v319 spec it is added with.
		/// </summary>
		public DemoVesselSpec Create_Z0_v229()
		{
			var rslt = new DemoVesselSpec();
			rslt.VesselIdInSource = 229; // from zoom40000;
			rslt.VesselIdExpectedInDemo = 3;
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 12, 10, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 12, 14, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 12, 20, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 13,  2, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 13,  6, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 13, 10, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 13, 12, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 13, 18, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 13, 22, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 14,  2, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 14,  6, 56));
			rslt.ScanTimes.Add(new ScanDateTime(2012, 4, 14, 10, 56));
			rslt.Swells.Add(SwellDemo.Parse("D3"));
			rslt.Swells.Add(SwellDemo.Parse("H6"));
			rslt.Swells.Add(SwellDemo.Parse("A12"));
			rslt.Swells.Add(SwellDemo.Parse("E12"));
			rslt.Swells.Add(SwellDemo.Parse("C9"));
			// H10 is also one of the two wells in the 319 spec.
			rslt.Swells.Add(SwellDemo.Parse("H10"));
			Setv229_v319_Common(rslt);
			return rslt;
		}
		/// <summary>
		/// Eight scans, five wells and two sites from source z0, the only z0 spec with more than
		/// one SwellSite. It is placed with SetFrontLeft and carries expected demo id 1.
		/// </summary>
		public DemoVesselSpec Create_Z0_v191()
		{
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 191, // from zoom40000;
				VesselIdExpectedInDemo = 1,
				ScanTimes =
				{
					new ScanDateTime(2012, 3, 23, 17, 55),
					new ScanDateTime(2012, 3, 23, 23, 55),
					new ScanDateTime(2012, 3, 24,  5, 55),
					new ScanDateTime(2012, 3, 24, 14, 57),
					new ScanDateTime(2012, 3, 24, 23, 55),
					new ScanDateTime(2012, 3, 25,  5, 55),
					new ScanDateTime(2012, 3, 25, 11, 57),
					new ScanDateTime(2012, 3, 25, 14, 57),
				},
				Swells =
				{
					SwellDemo.Parse("A11"),
					SwellDemo.Parse("B10"),
					SwellDemo.Parse("D12"),
					SwellDemo.Parse("F12"),
					SwellDemo.Parse("H11"),
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1),
					SwellSiteDemo.Create1(2)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z0,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z0,
			};
			rslt.SetFrontLeft();
			rslt.LabelOverride = "Training – Low Phase Contrast";
			var sb = new StringBuilder();
			sb.AppendLine("Image Collection – goal to train on low-contrast phase image collections:");
			// 3/23 – 11:55pm is the 23:55 scan, the second in the list. The FBS percentages exist
			// only as Notes text and are not stored anywhere else on the spec.
			sb.AppendLine("A11 – img 1 – 3/23 – 11:55pm – 10% FBS");
			sb.AppendLine("A11 – img 1 – 3/24 – 5:55am – 10% FBS");
			sb.AppendLine("D12 – img 1 – 3/24 – 2:57pm – 1.25% FBS");
			sb.AppendLine("F12 – img 1 – 3/24 – 2:57pm – 0.3% FBS");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 191 from zoom40000.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// The largest spec in the file, with 25 scans and 48 wells.
		/// </summary>
		public DemoVesselSpec Create_Z0_v443()
		{
			// Scans run every 2 hours from 9/5 12:21 to 9/7 12:21: 48 hours divided by 2 gives 24
			// steps, plus the start makes 25 entries. The wells are rows A to H in columns 4 to 9,
			// so 8 × 6 = 48.
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 443, // from zoom40000;
				VesselIdExpectedInDemo = 11,
				ScanTimes =
				{
					new ScanDateTime(2012, 9, 5, 12, 21),
					new ScanDateTime(2012, 9, 5, 14, 21),
					new ScanDateTime(2012, 9, 5, 16, 21),
					new ScanDateTime(2012, 9, 5, 18, 21),
					new ScanDateTime(2012, 9, 5, 20, 21),
					new ScanDateTime(2012, 9, 5, 22, 21),
					new ScanDateTime(2012, 9, 6,  0, 21),
					new ScanDateTime(2012, 9, 6,  2, 21),
					new ScanDateTime(2012, 9, 6,  4, 21),
					new ScanDateTime(2012, 9, 6,  6, 21),
					new ScanDateTime(2012, 9, 6,  8, 21),
					new ScanDateTime(2012, 9, 6, 10, 21),
					new ScanDateTime(2012, 9, 6, 12, 21),
					new ScanDateTime(2012, 9, 6, 14, 21),
					new ScanDateTime(2012, 9, 6, 16, 21),
					new ScanDateTime(2012, 9, 6, 18, 21),
					new ScanDateTime(2012, 9, 6, 20, 21),
					new ScanDateTime(2012, 9, 6, 22, 21),
					new ScanDateTime(2012, 9, 7,  0, 21),
					new ScanDateTime(2012, 9, 7,  2, 21),
					new ScanDateTime(2012, 9, 7,  4, 21),
					new ScanDateTime(2012, 9, 7,  6, 21),
					new ScanDateTime(2012, 9, 7,  8, 21),
					new ScanDateTime(2012, 9, 7, 10, 21),
					new ScanDateTime(2012, 9, 7, 12, 21),
				},
				Swells =
				{
					SwellDemo.Parse("A4"),
					SwellDemo.Parse("B4"),
					SwellDemo.Parse("C4"),
					SwellDemo.Parse("D4"),
					SwellDemo.Parse("E4"),
					SwellDemo.Parse("F4"),
					SwellDemo.Parse("G4"),
					SwellDemo.Parse("H4"),
					SwellDemo.Parse("A5"),
					SwellDemo.Parse("B5"),
					SwellDemo.Parse("C5"),
					SwellDemo.Parse("D5"),
					SwellDemo.Parse("E5"),
					SwellDemo.Parse("F5"),
					SwellDemo.Parse("G5"),
					SwellDemo.Parse("H5"),
					SwellDemo.Parse("A6"),
					SwellDemo.Parse("B6"),
					SwellDemo.Parse("C6"),
					SwellDemo.Parse("D6"),
					SwellDemo.Parse("E6"),
					SwellDemo.Parse("F6"),
					SwellDemo.Parse("G6"),
					SwellDemo.Parse("H6"),
					SwellDemo.Parse("A7"),
					SwellDemo.Parse("B7"),
					SwellDemo.Parse("C7"),
					SwellDemo.Parse("D7"),
					SwellDemo.Parse("E7"),
					SwellDemo.Parse("F7"),
					SwellDemo.Parse("G7"),
					SwellDemo.Parse("H7"),
					SwellDemo.Parse("A8"),
					SwellDemo.Parse("B8"),
					SwellDemo.Parse("C8"),
					SwellDemo.Parse("D8"),
					SwellDemo.Parse("E8"),
					SwellDemo.Parse("F8"),
					SwellDemo.Parse("G8"),
					SwellDemo.Parse("H8"),
					SwellDemo.Parse("A9"),
					SwellDemo.Parse("B9"),
					SwellDemo.Parse("C9"),
					SwellDemo.Parse("D9"),
					SwellDemo.Parse("E9"),
					SwellDemo.Parse("F9"),
					SwellDemo.Parse("G9"),
					SwellDemo.Parse("H9"),
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1),
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z0,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z0,
			};
			rslt.SetRearLeft();
			// Same unmix value as the combined 229/319 specs.
			rslt.C2Unmix = 0.08f;
			rslt.LabelOverride = "Apoptosis Cytotoxicity Proliferation";

			var sb = new StringBuilder();
			sb.AppendLine("Large data set to show advantage of multiplexing, data export of large data sets.");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 443 from zoom40000.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// Ten scans from source z0 for wells B1 to B3.
		/// </summary>
		public DemoVesselSpec Create_Z0_v370()
		{
			// Scans step 9 hours (14:57, 23:57, then 8:57 the next day, and so on) up to 7/28
			// 14:57. The last step is 6 hours, to 20:57.
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 370, // from zoom40000;
				VesselIdExpectedInDemo = 4,
				ScanTimes =
				{
					new ScanDateTime(2012, 7, 25, 14, 57),
					new ScanDateTime(2012, 7, 25, 23, 57),
					new ScanDateTime(2012, 7, 26,  8, 57),
					new ScanDateTime(2012, 7, 26, 17, 57),
					new ScanDateTime(2012, 7, 27,  2, 57),
					new ScanDateTime(2012, 7, 27, 11, 57),
					new ScanDateTime(2012, 7, 27, 20, 57),
					new ScanDateTime(2012, 7, 28,  5, 57),
					new ScanDateTime(2012, 7, 28, 14, 57),
					new ScanDateTime(2012, 7, 28, 20, 57),
				},
				Swells =
				{
					SwellDemo.Parse("B1"),
					SwellDemo.Parse("B2"),
					SwellDemo.Parse("B3")
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z0,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z0,
			};
			rslt.SetFrontRight();
			rslt.LabelOverride = "Angiogenesis StemKit";
			var sb = new StringBuilder();
			sb.AppendLine("Image Collection:");
			// 7/25 2:57pm is the first scan, and the 7/27 2:57am entries below are the fifth.
			sb.AppendLine("B1 – 7/25 – 2:57pm – no growth factors");
			sb.AppendLine("B2 – 7/25 – 11:57pm – Vegf + suramin (early time)");
			sb.AppendLine("B2 – 7/27 – 2:57am – Vegf + suramin (late time)");
			sb.AppendLine("B3 – 7/27 – 2:57am – VEGF (mid time)");
			sb.AppendLine("B3 – 7/28 – 8:57pm – VEGF (late time)");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 370 from zoom40000.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// A single scan from source z3, with wells in rows A, C, E and G of columns 2 and 5, which
		/// gives 4 × 2 = 8 wells. It is the only spec using DeviceDescriptors.z3 and
		/// LocalIcDbNames.z3.
		/// </summary>
		public DemoVesselSpec Create_Z3_v939()
		{
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 939, // from zoom40003;
				VesselIdExpectedInDemo = 5,
				ScanTimes = { new ScanDateTime(2013, 5, 3, 10, 4) },
				Swells =
				{
					SwellDemo.Parse("A2"),
					SwellDemo.Parse("C2"),
					SwellDemo.Parse("E2"),
					SwellDemo.Parse("G2"),

					SwellDemo.Parse("A5"),
					SwellDemo.Parse("C5"),
					SwellDemo.Parse("E5"),
					SwellDemo.Parse("G5"),
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z3,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z3,
			};
			rslt.SetMiddleRight();
			rslt.LabelOverride = "Training – Different ProcDefs for Different Dyes";
			var sb = new StringBuilder();
			sb.AppendLine("The purpose is to explain differences in intensity of dyes.");
			sb.AppendLine("Highlight why it is important to create a separate analysis definition for different concentrations of dyes and different dyes.");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 939 from zoom40003.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// Six unevenly spaced scans, five wells and two sites. It is the only spec using the z74
		/// device and database.
		/// </summary>
		public DemoVesselSpec Create_Z74_v385()
		{
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 385, // from zoom40074;
				VesselIdExpectedInDemo = 9,
				ScanTimes =
				{
					new ScanDateTime(2014, 2, 12, 15, 36),
					new ScanDateTime(2014, 2, 12, 17, 36),
					new ScanDateTime(2014, 2, 13, 17, 26),
					new ScanDateTime(2014, 2, 13, 23, 26),
					new ScanDateTime(2014, 2, 14,  7, 26),
					new ScanDateTime(2014, 2, 15,  5, 26),
				},
				Swells =
				{
					SwellDemo.Parse("E1"),
					SwellDemo.Parse("A4"),
					SwellDemo.Parse("D11"),
					SwellDemo.Parse("D9"),
					SwellDemo.Parse("C9"),
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1),
					SwellSiteDemo.Create1(2)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z74,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z74,
			};
			rslt.SetRearLeft();
			rslt.LabelOverride = "Training – Good vs. Bad Image Collections";
			var sb = new StringBuilder();
			sb.AppendLine("Image Collection:");
			sb.AppendLine("E1 – img1 – 2/12 – 5:36pm (HT1080 low-mid good)");
			// 2/12 – 3:36pm is the first scan, ScanDateTime(2014, 2, 12, 15, 36). Each Notes line
			// pairs a well and a scan with a good or bad label.
			sb.AppendLine("A4 – img2 – 2/12 – 3:36pm (HT1080 just seeded/striations bad)");
			sb.AppendLine("A4 – img2 – 2/13 – 5:26pm (HT1080 mid-high good)");
			sb.AppendLine("E1 – img1 – 2/14 – 7:26am (HT1080 too high bad)");
			sb.AppendLine("D11 – img1 – 2/14 – 7:26am (HUVEC mid good)");
			sb.AppendLine("D11 – img1 – 2/12 – 3:36pm (HUVEC too low just seeded bad)");
			sb.AppendLine("D9 – img1 – 2/13 – 11:26pm (HUVEC mid-high good)");
			sb.AppendLine("C9 – img1 – 2/15 – 5:26am (HUVEC too confluent and dying cells bad)");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 385 from zoom40074.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// A single scan of the single well B1 from source z124.
		/// </summary>
		public DemoVesselSpec Create_Z124_v795()
		{
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 795, // from zoom40124;
				VesselIdExpectedInDemo = 7,
				ScanTimes = { new ScanDateTime(2014, 1, 23, 8, 59) },
				ScanTimesMonthShift = -1,
				Swells =
				{
					SwellDemo.Parse("B1")
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z124,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z124,
			};
			rslt.SetMiddleLeft();
			rslt.LabelOverride = "Training – Whole Well Imaging";
			var sb = new StringBuilder();
			sb.AppendLine("The purpose is to show 1 whole well image to highlight processing keep out/background subtraction and use of POI’s.");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 795 from zoom40124.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// Four scans from 8/21 to 8/27 for wells H9, G8 and F7 from source z124.
		/// </summary>
		public DemoVesselSpec Create_Z124_v523()
		{
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 523, // from zoom40124;
				VesselIdExpectedInDemo = 6,
				ScanTimes =
				{
					new ScanDateTime(2013, 8, 21, 10, 30),
					new ScanDateTime(2013, 8, 22, 13, 10),
					new ScanDateTime(2013, 8, 24, 13, 10),
					new ScanDateTime(2013, 8, 27, 13, 10),
				},
				Swells =
				{
					SwellDemo.Parse("H9"),
					SwellDemo.Parse("G8"),
					SwellDemo.Parse("F7")
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z124,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z124,
			};
			rslt.SetFrontLeft();
			rslt.LabelOverride = "Dilution Cloning";
			var sb = new StringBuilder();
			// These lines are viewer instructions carried only as Notes text; nothing else on the
			// spec reflects them.
			sb.AppendLine("Be sure to turn on Metric Shading and Metric Labeling (using the View menu item) before going through this data set.");
			sb.AppendLine("Click on Graph/Export and select Phase object count/well.");
			sb.AppendLine("Hover over individual wells to explain how to assess number of colonies per well.");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 523 from zoom40124.");
			rslt.Notes = sb.ToString();
			return rslt;
		}
		/// <summary>
		/// Nine daily scans for wells E1 to E12, which is row E across twelve columns. The time of
		/// day moves from 20:28 to 19:13 after 8/17. Four sites are set up: site 1 uses the
		/// one-argument Create1, and sites 2 to 4 pass true as the second argument.
		/// </summary>
		public DemoVesselSpec Create_Z124_v903()
		{
			var rslt = new DemoVesselSpec
			{
				VesselIdInSource = 903, // from zoom40124;
				VesselIdExpectedInDemo = 10,
				ScanTimes =
				{
					new ScanDateTime(2014, 8, 12, 20, 28),
					new ScanDateTime(2014, 8, 13, 20, 28),
					new ScanDateTime(2014, 8, 14, 20, 28),
					new ScanDateTime(2014, 8, 15, 20, 28),
					new ScanDateTime(2014, 8, 16, 20, 28),
					new ScanDateTime(2014, 8, 17, 20, 28),

					new ScanDateTime(2014, 8, 18, 19, 13),
					new ScanDateTime(2014, 8, 19, 19, 13),
					new ScanDateTime(2014, 8, 20, 19, 13),
				},
				Swells =
				{
					SwellDemo.Parse("E1"),
					SwellDemo.Parse("E2"),
					SwellDemo.Parse("E3"),
					SwellDemo.Parse("E4"),
					SwellDemo.Parse("E5"),
					SwellDemo.Parse("E6"),
					SwellDemo.Parse("E7"),
					SwellDemo.Parse("E8"),
					SwellDemo.Parse("E9"),
					SwellDemo.Parse("E10"),
					SwellDemo.Parse("E11"),
					SwellDemo.Parse("E12"),
				},
				SwellSites =
				{
					SwellSiteDemo.Create1(1),
					SwellSiteDemo.Create1(2, true),
					SwellSiteDemo.Create1(3, true),
					SwellSiteDemo.Create1(4, true)
				},
				ZoomSourceDeviceDescriptor = DeviceDescriptors.z124,
				ZoomSourceLocalIcDbName = LocalIcDbNames.z124,
			};
			rslt.SetRearRight();
			rslt.LabelOverride = "NeuroTrack – Phase and Fluorescence";
			var sb = new StringBuilder();
			sb.AppendLine("Phase Image Collection:");
			// 8/17 8:28pm is the sixth scan, the last one at 20:28. The red list below uses 8/15,
			// the fourth scan.
			sb.AppendLine("E7 – img1 – 8/17 – 8:28pm");
			sb.AppendLine("E9 – img1 – 8/17 – 8:28pm");
			sb.AppendLine("E11 – img1 – 8/17 – 8:28pm");
			sb.AppendLine("");
			sb.AppendLine("Red Image Collection:");
			sb.AppendLine("E6 – img1 – 8/15 – 8:28pm");
			sb.AppendLine("E2 – img1 – 8/15 – 8:28pm");
			sb.AppendLine("E1 – img1 – 8/15 – 8:28pm");
			sb.AppendLine("");
			sb.AppendLine("Originally VesselID 903 from zoom40124.");
			rslt.Notes = sb.ToString();
			return rslt;
		}

		/// <summary>
		/// Source device names keyed by the same short names as LocalIcDbNames. Every Create_*
		/// method sets ZoomSourceDeviceDescriptor and ZoomSourceLocalIcDbName from the same key, so
		/// a new source needs an entry in both classes.
		/// </summary>
		public static class DeviceDescriptors
		{
			/// <summary>
			/// Each spec's closing Notes line repeats this string, for example "from zoom40000" for
			/// z0.
			/// </summary>
			public const string z0 = "zoom40000";
			public const string z3 = "zoom40003";
			public const string z74 = "zoom40074";
			public const string z124 = "zoom40124";
		}

		/// <summary>
		/// Local database names, one for each key in DeviceDescriptors above.
		/// </summary>
		public static class LocalIcDbNames
		{
			public const string z0 = "TrainingDemo-icdb-z0";
			public const string z3 = "TrainingDemo-icdb-z3";
			public const string z74 = "TrainingDemo-icdb-z74";
			public const string z124 = "TrainingDemo-icdb-z124";
		}

	}
}
