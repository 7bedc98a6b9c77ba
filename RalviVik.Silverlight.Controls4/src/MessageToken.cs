/*
 * Holds one fixed Guid, AssignButtonClick, as a shared message token.
 */
using System;

namespace RalviVik.Silverlight.Controls4
{
    public class MessageToken
    {
        public static readonly Guid AssignButtonClick = new Guid("BA659AE1-7A49-45A2-8C0F-5D4179DD507F");
    }
}
