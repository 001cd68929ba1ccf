/*
 * Classifies an image stack using three category checks: non-chemo, chemo and cal test. Each check
 * is proper only when both its type flag and its count flag are true. IsProper counts the proper
 * items, and ImageStackType maps that result to a stack-type object. Both are computed on first
 * read and then cached, which holds because the items never change after construction.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks {
	/// <summary>
	/// This class should be no more than a collection of simple aggregated sync fields.
	/// </summary>
	public class ImageStackQualification {
		private ImageStackQualificationItem[] Items;
		private bool? _IsProper;
		private ImageStackType _ImageStackType;
			
		public ImageStackQualification( bool aNonChemo_AnyImageTypes, bool aNonChemoImageCountsOk,
			bool aChemo_AnyImageTypes, bool aChemoImageCountsOk,
			bool aCalTest_AnyImageTypes, bool aCalTestImageCountsOk ) {

			NonChemo = new ImageStackQualificationItem( aNonChemo_AnyImageTypes, aNonChemoImageCountsOk );
			Chemo = new ImageStackQualificationItem( aChemo_AnyImageTypes, aChemoImageCountsOk );
			CalTest = new ImageStackQualificationItem( aCalTest_AnyImageTypes, aCalTestImageCountsOk );
			Items = new[] { NonChemo, Chemo, CalTest };
		}

		public ImageStackQualificationItem Chemo {
			get; private set;
		}
		public ImageStackQualificationItem NonChemo {
			get; private set;
		}
		public ImageStackQualificationItem CalTest {
			get; private set;
		}

		public bool IsProper {
			get {				
				if( !_IsProper.HasValue ) {
					// Exactly one item must be proper. For example, NonChemo and Chemo both proper
					// gives length 2, so the stack is improper, and none proper gives 0, which is
					// also improper.
					var results = Items.Where( i => i.IsProper ).Select( i => i.IsProper ).ToArray();
					_IsProper = results.Length == 1;
				}

				return _IsProper.Value;
			}
		}
		public ImageStackType ImageStackType {
			get {
				if( _ImageStackType == null ) {
					// Exactly one item is proper here, so one of the branches below matches it.
					if( IsProper ) {
						if( NonChemo.IsProper ) {
							_ImageStackType = new CommonImageStackType();
						} else if( Chemo.IsProper ) {
							_ImageStackType = new ChemoImageStackType();
						} else if( CalTest.IsProper ) {
							_ImageStackType = new CalTestImageStackType();
						} else {
							throw new UnexpectedCaseException();
						}
					} else {
						_ImageStackType = new ImproperImageStackType();
					}
				}
					
				return _ImageStackType;
			}
		}
	}
}
