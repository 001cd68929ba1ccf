namespace VelveVo.Drawing

{
    public class NaturalViewInterop

    {

    }

}
