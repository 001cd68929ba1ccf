/*
 * Names three drawer positions numbered 1 to 3; an unset value is 0, which matches no member.
 */
namespace Solletra.IncuCyte.Models.Devices
{
	public enum DrawerPositionCode
	{
		Front=1,
		Middle=2,
		Rear=3
	}
}
