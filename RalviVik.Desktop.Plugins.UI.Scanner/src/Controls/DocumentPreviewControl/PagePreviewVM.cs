/*
 * View model for one page thumbnail in a document preview list. Each of its seven ButtonCommands
 * has a private Click handler that raises the matching public event with this page as sender, so
 * whoever subscribes carries out preview, delete, rotate or split. The parent view model drives
 * two things here: its preview-enabled notification toggles the preview command, and its
 * SelectedItems count switches the delete and rotate menu headers between singular and plural.
 * SetImage, called from both the constructor and Update, picks a portrait or landscape thumbnail
 * size from the image's shape and then raises one change covering every property.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Commands;
using RalviVik.Desktop.Plugins.UI.Scanner.Common;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentPreviewControl
{
	public class PagePreviewVM : ViewModelBase
	{
		private readonly int portraitHeight = Constants.ThumbnailHeight;
		private readonly int portraitWidth = Constants.ThumbnailWidth;
		/// <summary>
		/// Landscape size swaps the thumbnail height and width constants, so the landscape box is
		/// the portrait box turned on its side.
		/// </summary>
		private readonly int landscapeWidth = Constants.ThumbnailHeight;
		private readonly int landscapeHeight = Constants.ThumbnailWidth;
		private DocumentPreviewControlVM parentVM;
		private ButtonCommand previewCommand;
		private ButtonCommand deletePageCommand;
		private ButtonCommand rotatePage90Command;
		private ButtonCommand rotatePage180Command;
		private ButtonCommand rotatePage270Command;
		private ButtonCommand deleteDocumentCommand;
		private ButtonCommand splitDocumentCommand;
		private BitmapImage thumbnailImage;
		private bool isSelected = false;
		private int height;
		private int width;

		public Thumbnail Model { get; private set; }

		public PagePreviewVM(DocumentPreviewControlVM parentVM, Thumbnail model, BitmapImage image)
		{
			this.parentVM = parentVM;

			// Of these commands, only preview and split have CanClick set in this class: preview
			// from the parent's notification and split from the Ordinal setter.
			previewCommand = new ButtonCommand(false);
			previewCommand.Click += this.previewCommand_Click;

			deletePageCommand = new ButtonCommand(false);
			deletePageCommand.Click += this.deletePageCommand_Click;

			rotatePage90Command = new ButtonCommand(false);
			rotatePage90Command.Click += this.rotatePage90Command_Click;

			rotatePage180Command = new ButtonCommand(false);
			rotatePage180Command.Click += this.rotatePage180Command_Click;

			rotatePage270Command = new ButtonCommand(false);
			rotatePage270Command.Click += this.rotatePage270Command_Click;

			deleteDocumentCommand = new ButtonCommand(false);
			deleteDocumentCommand.Click += this.deleteDocumentCommand_Click;

			splitDocumentCommand = new ButtonCommand(false);
			splitDocumentCommand.Click += this.splitDocumentCommand_Click;

			// Through this handler the parent holds a reference to this instance, which keeps
			// preview availability in step with the parent.
			parentVM.OnPreviewEnabledChanged += documentPreviewControlVM_OnPreviewEnabledChanged;

			// Model is assigned before SetImage so that the all-properties change raised there
			// already reports the new model.
			Model = model;
			SetImage(image);
		}

		public DelegateCommand<object> PreviewCommand
		{
			get { return previewCommand.ClickCommand; }
		}

		public DelegateCommand<object> DeletePageCommand
		{
			get { return deletePageCommand.ClickCommand; }
		}

		public DelegateCommand<object> RotatePage90Command
		{
			get { return rotatePage90Command.ClickCommand; }
		}

		public DelegateCommand<object> RotatePage180Command
		{
			get { return rotatePage180Command.ClickCommand; }
		}

		public DelegateCommand<object> RotatePage270Command
		{
			get { return rotatePage270Command.ClickCommand; }
		}

		public DelegateCommand<object> DeleteDocumentCommand
		{
			get { return deleteDocumentCommand.ClickCommand; }
		}

		public DelegateCommand<object> SplitDocumentCommand
		{
			get { return splitDocumentCommand.ClickCommand; }
		}

		/// <summary>
		/// Signature for OnSplitDocument, whose arguments carry the zero-based index of the page to
		/// split at.
		/// </summary>
		public delegate void SplitDocumentDelegate(object sender, SplitDocumentEventArgs args);

		/// <summary>
		/// Each event starts with an empty delegate, so it is never null until ClearInvocationLists
		/// sets it to null; that is why the Click handlers still check for null before raising.
		/// </summary>
		public event EventHandler OnPreview = delegate
		{
		};

		public event EventHandler OnDeletePage = delegate
		{
		};

		public event RotatePageEventHandler OnRotatePage90 = delegate
		{
		};

		public event RotatePageEventHandler OnRotatePage180 = delegate
		{
		};

		public event RotatePageEventHandler OnRotatePage270 = delegate
		{
		};

		public event EventHandler OnDeleteDocument = delegate
		{
		};

		public event SplitDocumentDelegate OnSplitDocument = delegate
		{
		};

		public event EventHandler OnItemSelected = delegate
		{
		};

		public BitmapImage ThumbnailImage
		{
			get { return thumbnailImage; }
			private set { thumbnailImage = value; }
		}

		public string PreviewMenuItemHeader
		{
			get { return Properties.Resources.Preview; }
		}
		public string Rotate270MenuItemHeader
		{
			// The plural text is used when more than one item is selected in the parent.
			get { return (parentVM.SelectedItems.Count > 1) ? Properties.Resources.Rotate270_plural : Properties.Resources.Rotate270; }
		}
		public string Rotate90MenuItemHeader
		{
			get { return (parentVM.SelectedItems.Count > 1) ? Properties.Resources.Rotate90_plural : Properties.Resources.Rotate90; }
		}
		public string Rotate180MenuItemHeader
		{
			get { return (parentVM.SelectedItems.Count > 1) ? Properties.Resources.Rotate180_plural : Properties.Resources.Rotate180; }
		}
		/// <summary>
		/// Raises a change only for DeletePageMenuItemHeader; the rotate headers are not notified
		/// here.
		/// </summary>
		public void RefreshContextMenu()
		{
			this.OnPropertyChanged("DeletePageMenuItemHeader");
		}
		public string PreviewGestureText
		{
			get { return String.Empty; }
		}
		public string DeletePageMenuItemHeader
		{
			get
			{
				return (parentVM.SelectedItems.Count > 1) ? Properties.Resources.DeletePages : Properties.Resources.DeletePage;
			}
		}
		public string Rotate270InputGestureText
		{
			get { return String.Empty; }
		}
		public string Rotate90InputGestureText
		{
			get { return String.Empty; }
		}
		public string Rotate180InputGestureText
		{
			get { return String.Empty; }
		}
		public string DeletePageInputGestureText
		{
			get { return String.Empty; }
		}
		public string DeleteDocumentInputGestureText
		{
			get { return String.Empty; }
		}
		public string SplitDocumentInputGestureText
		{
			get { return String.Empty; }
		}

		public bool IsSelected
		{
			get { return isSelected; }
			set
			{
				isSelected = value;
				OnPropertyChanged("IsSelected");

				// Deselecting raises only the IsSelected change, while selecting also refreshes
				// the delete header and then raises OnItemSelected.
				if (isSelected)
				{
					RefreshContextMenu();
					if (OnItemSelected != null)
					{
						OnItemSelected(this, EventArgs.Empty);
					}
				}
			}
		}

		public int Height
		{
			get { return height; }
			set
			{
				height = value;
				OnPropertyChanged("Height");
			}
		}

		public int Width
		{
			get { return width; }
			set
			{
				width = value;
				OnPropertyChanged("Width");
			}
		}

		private int ordinal;
		public int Ordinal
		{
			get
			{
				return ordinal;
			}
			set
			{
				ordinal = value;
				// Split is disabled only for ordinal 0, the first page; any other ordinal enables
				// it.
				if (ordinal == 0)
				{
					splitDocumentCommand.CanClick = false;
				}
				else
				{
					splitDocumentCommand.CanClick = true;
				}
				// Number is derived from Ordinal, so its change is raised here; no change is
				// raised for Ordinal itself.
				OnPropertyChanged("Number");
			}
		}

		/// <summary>
		/// One-based display number, for example ordinal 2 shows as 3.
		/// </summary>
		public int Number
		{
			get
			{
				return Ordinal + 1;
			}
		}

		public void Update(Thumbnail newModel, BitmapImage image)
		{
			Model = newModel;
			SetImage(image);
		}

		private void SetImage(BitmapImage image)
		{
			// The image is not null-checked, because the shape test that follows reads its Height
			// and Width.
			ThumbnailImage = image;

			// Portrait size applies only when the image is strictly taller than it is wide, so a
			// square image gets the landscape size.
			if (image.Height > image.Width)
			{
				// The fields are written directly rather than through the Height and Width
				// setters, so no separate changes are raised for them; the empty-name notification
				// below covers them.
				height = portraitHeight;
				width = portraitWidth;
			}
			else
			{
				height = landscapeHeight;
				width = landscapeWidth;
			}

			// An empty property name is treated by bindings as a change to every property, which
			// refreshes the image, size and headers at once.
			OnPropertyChanged("");
		}

		private void previewCommand_Click(object sender, EventArgs e)
		{
			if (OnPreview != null)
			{
				OnPreview(this, new EventArgs());
			}
		}

		private void deletePageCommand_Click(object sender, EventArgs e)
		{
			if (OnDeletePage != null)
			{
				OnDeletePage(this, EventArgs.Empty);
			}
		}

		private void rotatePage90Command_Click(object sender, EventArgs e)
		{
			if (OnRotatePage90 != null)
			{
				// System.Drawing's RotateFlipType values here turn clockwise without flipping; the
				// three handlers differ only in the angle they send.
				OnRotatePage90(this, new RotateEventArgs(RotateFlipType.Rotate90FlipNone));
			}
		}

		private void rotatePage180Command_Click(object sender, EventArgs e)
		{
			if (OnRotatePage180 != null)
			{
				OnRotatePage180(this, new RotateEventArgs(RotateFlipType.Rotate180FlipNone));
			}
		}

		private void rotatePage270Command_Click(object sender, EventArgs e)
		{
			if (OnRotatePage270 != null)
			{
				OnRotatePage270(this, new RotateEventArgs(RotateFlipType.Rotate270FlipNone));
			}
		}

		private void deleteDocumentCommand_Click(object sender, EventArgs e)
		{
			if (OnDeleteDocument != null)
			{
				OnDeleteDocument(this, EventArgs.Empty);
			}
		}

		private void splitDocumentCommand_Click(object sender, EventArgs e)
		{
			if (OnSplitDocument != null)
			{
				// Number - 1 equals Ordinal, so a page shown as 3 sends split index 2.
				OnSplitDocument(this, new SplitDocumentEventArgs(Number - 1));
			}
		}

		private void documentPreviewControlVM_OnPreviewEnabledChanged(object sender, bool enable)
		{
			previewCommand.CanClick = enable;
		}

		/// <summary>
		/// Dropping every subscriber means that later clicks or selection raise nothing, because
		/// each raise is guarded by a null check.
		/// </summary>
		public void ClearInvocationLists()
		{
			OnPreview = null;
			OnRotatePage90 = null;
			OnRotatePage180 = null;
			OnRotatePage270 = null;
			OnDeleteDocument = null;
			OnDeletePage = null;
			OnSplitDocument = null;
			OnItemSelected = null;
		}
	}
}
