/*
 * Avalonia user control whose constructor loads its markup-defined content.
 */
namespace Nncase.Studio.Views {
    using Avalonia.Controls;
    using Avalonia.Markup.Xaml;

    public class NavigatorView : UserControl {
        public NavigatorView() {
            this.InitializeComponent();
        }
        /// <summary>
        /// Passing false skips loading, so markup content is never applied.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true) {
            if (loadXaml) {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
