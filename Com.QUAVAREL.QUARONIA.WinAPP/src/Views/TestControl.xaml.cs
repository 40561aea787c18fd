/*
 * Builds a fill-in-the-blank sentence in a RichTextBlock, with a TextBlock drop target embedded in
 * the text. Four option text blocks store their text in the shared draggedString field when a drag
 * starts. The drop handler then writes that field into the blank and colours it dark green. The
 * drag's data package is never read, so a drop shows the text of whichever option most recently
 * started a drag.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Views;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class TestControl : Page
    {
        public TestControl()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            Paragraph p = new Paragraph();
            Run run = new Run();
            run.FontSize = 40;
            run.Text = "This is a ";
            p.Inlines.Add(run);

            // A Run cannot receive drag events, so the blank is a TextBlock wrapped in an
            // InlineUIContainer, which lets it flow inline with the surrounding runs.
            InlineUIContainer inlineUIContainer = new InlineUIContainer();
            var dropTextBlock = new TextBlock();
            dropTextBlock.AllowDrop = true;
            dropTextBlock.FontSize = 40;
            dropTextBlock.Text = "______";
            dropTextBlock.DragOver += DropTextBlock_DragOver;
            dropTextBlock.Drop += DropTextBlock_Drop;
            inlineUIContainer.Child = dropTextBlock;
            p.Inlines.Add(inlineUIContainer);

            Run runSent1 =new Run();
            runSent1.FontSize = 40;
            runSent1.Text = " long sentence! this is a very long sentence this is a very long sentence this is a very long sentence this is a very long sentence this is a very long sentence this is a very long sentence";
            p.Inlines.Add(runSent1);

            // Add the Paragraph to the RichTextBlock
            txtDrop.Blocks.Add(p);

            // Register dragging events
            txtOp1.DragStarting += TextBlock_DragStarting;
            // All four options share one handler; the sender tells which one's text is recorded.
            txtOp2.DragStarting += TextBlock_DragStarting;
            txtOp3.DragStarting += TextBlock_DragStarting;
            txtOp4.DragStarting += TextBlock_DragStarting;
        }

        private void TextBlock_DragStarting(UIElement sender, DragStartingEventArgs args)
        {
            TextBlock tb = sender as TextBlock;
            draggedString = tb.Text;
        }

        /// <summary>
        /// The text comes from draggedString rather than e.DataView, so it relies on DragStarting
        /// having run first for the same drag.
        /// </summary>
        private async void DropTextBlock_Drop(object sender, DragEventArgs e)
        {
            var textBlock = sender as TextBlock;
            textBlock.Text = draggedString;
            textBlock.Foreground = new SolidColorBrush(Colors.DarkGreen);
        }

        string draggedString = "";

        private void DropTextBlock_DragOver(object sender, DragEventArgs e)
        {
            // Without an accepted operation the target rejects the drop and Drop never fires;
            // hiding the caption and glyph removes the default drag tooltip.
            e.AcceptedOperation = DataPackageOperation.Copy;
            e.DragUIOverride.IsCaptionVisible = false;
            e.DragUIOverride.IsGlyphVisible = false;
        }
    }
}
