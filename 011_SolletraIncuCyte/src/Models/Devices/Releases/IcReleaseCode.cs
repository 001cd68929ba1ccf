/*
 * Release codes rise in declaration order, and each revision sits one above its base. For example,
 * v2018A is 200, v2018ARev1 is 201 and v2018B is 300. No member has the value 700.
 */
namespace Solletra.IncuCyte.Models.Devices.Releases
{
    public enum IcReleaseCode
    {
        Uninitialized = 0,
        v2017A = 100,
        v2017ARev1 = 101,
        v2017ARev2 = 102,
        v2018A = 200,
        v2018ARev1 = 201,
        v2018B = 300,
        v2018C = 400,
        v2019A = 500,
        v2019B = 600,
        v2020A = 800,
        v2020B = 900
    }
}
