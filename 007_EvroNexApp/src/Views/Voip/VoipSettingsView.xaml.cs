/*
 * Binds the VoIP settings view model, keeps the AMI password box and the view model's password in
 * sync both ways, and shows a notice after a successful save.
 */
using System.Windows;
using System.Windows.Controls;
using EvroNex.App.ViewModels.Voip;
using EvroNex.App.Views.Shared;

namespace EvroNex.App.Views.Voip;

public partial class VoipSettingsView : UserControl
{
    public VoipSettingsView(VoipSettingsViewModel viewModel)
    {
        InitializeComponent();

        // Lets changes made to the password inside the view model reach the password box, which
        // has no binding.
        viewModel.PropertyChanged += OnViewModelPropertyChanged;
        viewModel.SavedSuccessfully += (_, _) => AppMessageBox.Show(
            "تنظیمات با موفقیت ذخیره شد.", "توجه",
            icon: System.Windows.MessageBoxImage.Information);

        // رمز را دستی به ViewModel پاس می‌دهیم (برخلاف فیلدهای دیگر
        // که با TwoWay binding خودکار هستند) چون خاصیت Password در PasswordBox
        // قابل Bind نیست.
        AmiPasswordBox.PasswordChanged += (_, _) =>
        {
            if (DataContext is VoipSettingsViewModel vm)
            {
                vm.IssabelAmiPassword = AmiPasswordBox.Password;
            }
        };

        DataContext = viewModel;
        // Assigned after DataContext so the PasswordChanged handler finds the view model and
        // writes the same value straight back.
        AmiPasswordBox.Password = viewModel.IssabelAmiPassword;
    }

    private void OnViewModelPropertyChanged(object? sender,
        System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Writing only when the values differ stops the box from being rewritten with the text it
        // already holds, which would raise PasswordChanged and echo back to the view model again.
        if (e.PropertyName == nameof(VoipSettingsViewModel.IssabelAmiPassword)
            && sender is VoipSettingsViewModel vm
            && AmiPasswordBox.Password != vm.IssabelAmiPassword)
        {
            AmiPasswordBox.Password = vm.IssabelAmiPassword;
        }
    }
}
