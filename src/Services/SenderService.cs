/*
 * Passes the service's Isfree flag on to the page's onPromote.
 */
using DorveMex.Resources.Lang;

namespace DorveMex.Services;

public partial class SenderService
{
    public void PromoteMainfunction(MainPage pagina)
    {// => ModuleMain
        pagina.onPromote(Isfree);
    }
}
