/*
 * Carries only an integer id, with no other objective data or behaviour.
 */
namespace VelveVo.ScanTimeEstimation
{
    public class ObjectiveInfo
    {
        public int id;
    }
}
