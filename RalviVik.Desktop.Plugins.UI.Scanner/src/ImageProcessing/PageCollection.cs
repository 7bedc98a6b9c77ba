/*
 * Describes one document to compose: its id, page ids, title and recognition flags. Setting
 * Certificate makes IsSecureDocument true, which sends DocumentComposer down the signed,
 * hash-checked path.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
	public class PageCollection
	{
		public IEnumerable<Guid> PageIds { get; private set; }
		public Guid ID { get; private set; }
		public bool IsBcrEnabled { get; set; }
		public bool IsOcrEnabled { get; set; }
		public bool IsSecureDocument => Certificate != null;
		public X509Certificate2 Certificate { get; set; }
		public string DocumentTitle { get; private set; }

		public PageCollection(Guid id, IEnumerable<Guid> pageIds, string documentTitle)
		{
			ID = id;
			PageIds = pageIds;
			DocumentTitle = documentTitle;
		}
	}
}
