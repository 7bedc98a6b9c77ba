using System;
using System.IO;

namespace RalviVik.Printer.Configurator.Infrastructure
{
	/// <summary>
	/// Result of rendering one page: the page it describes and its image data. The two-argument
	/// constructor passes a null exception to the base result.
	/// </summary>
	public class Rendition : RenderingServiceResult
	{
		#region Properties

		private PageInfo pageInfo;
		/// <summary>
		/// Gets or sets the page info.
		/// </summary>
		public PageInfo PageInfo
		{
			get { return this.pageInfo; }
			set
			{
				this.pageInfo = value;
			}
		}

		/// <summary>
		/// Holds whatever stream the caller passed; this class never opens, reads, rewinds or
		/// disposes it.
		/// </summary>
		private Stream stream;
		/// <summary>
		/// Gets or sets the stream.
		/// </summary>
		public Stream Stream
		{
			get { return this.stream; }
			set { this.stream = value; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="Rendition" /> class.
		/// </summary>
		public Rendition(PageInfo pageInfo, Stream stream) : this(pageInfo, stream, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Rendition" /> class.
		/// </summary>
		public Rendition(PageInfo pageInfo, Stream stream, Exception exception) : base(exception)
		{
			// Assigned through the setters, so the values may be null and can be replaced after
			// construction.
			this.PageInfo = pageInfo;
			this.Stream = stream;
		}

		#endregion
	}
}
