/*
 * Internal marker thrown by ConnectionManager.Login when the Desktop licence check fails.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  internal class NoLincenseException : Exception
  {
  }
}
