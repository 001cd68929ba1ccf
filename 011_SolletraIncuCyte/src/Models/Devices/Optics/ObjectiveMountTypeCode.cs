/*
 * Names two objective mount kinds, Fixed as 1 and Turret as 2; an unset value is 0 and matches no
 * member.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
	public enum ObjectiveMountTypeCode
	{
		Fixed=1,
		Turret=2
	}
}
