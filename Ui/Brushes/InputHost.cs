/*
 * Exposes the host's ca value cast to InputControl, hiding the base Input.
 */
using GARRIRO.Public.Core.Types.WDObjet;

namespace Ui.Brushes
{
	class InputHost : T.T.T.T.HostBase
	{
        public new InputControl Input
        {
            get { return (InputControl)ca; }
        }
	}
}
