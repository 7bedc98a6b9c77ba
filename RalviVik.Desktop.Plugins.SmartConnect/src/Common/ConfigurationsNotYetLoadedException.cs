/*
 * Marker that ConnectionManager stores as LastLoginException at construction and on a
 * target-system change.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  internal class ConfigurationsNotYetLoadedException : Exception
  {
  }
}
