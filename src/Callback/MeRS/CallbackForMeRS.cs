/*
 * Delegate that receives each incoming message as a dictionary.
 */
using System.Collections.Generic;

namespace Seltaria.Callback.MeRS
{
    public delegate void OnMessageReceived(Dictionary<string, object> message);
}
