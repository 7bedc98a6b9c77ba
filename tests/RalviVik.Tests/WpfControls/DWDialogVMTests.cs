using RalviVik.Wpf.Controls;
using Xunit;

namespace RalviVik.Tests.WpfControls
{
    public class DWDialogVMTests
    {
        [Fact]
        public void YesNoDialogRecordsThePressedButtonAndCaptionsItsPair()
        {
            // As 051 asks for confirmation: a yes/no pair captioned by its Ok and Cancel texts.
            var vm = new DWDialogVM { Buttons = DWDialogButtons.yesno, OkButtonText = "Send", CancelButtonText = "Keep" };

            Assert.Equal(new[] { DWDialogResult.Yes, DWDialogResult.No }, vm.ResultButtons);
            Assert.Equal("Send", vm.Caption(DWDialogResult.Yes));
            Assert.Equal("Keep", vm.Caption(DWDialogResult.No));
            Assert.False(vm.Choose(DWDialogResult.No));
            Assert.Equal(DWDialogResult.No, vm.DialogResult);
            Assert.True(vm.Choose(DWDialogResult.Yes));
        }
    }
}
