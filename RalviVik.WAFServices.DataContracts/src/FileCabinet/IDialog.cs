/*
 * An assembly-internal contract whose implementers return a Guid through GetFileCabinetGuid.
 */
using System;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  internal interface IDialog
  {
    Guid GetFileCabinetGuid();
  }
}
