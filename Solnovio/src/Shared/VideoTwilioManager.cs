/*
 * Static hook that receives a connected room object; its handler has an empty body.
 */
using System;
namespace Solnovio.Shared
{
    public static class VideoTwilioManager
    {
        public static void DidConnectToRoom(Object room)
        {

        }
    }
}
