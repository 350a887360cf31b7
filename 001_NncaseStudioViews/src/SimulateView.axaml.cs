using Avalonia.Controls;

namespace Nncase.Studio.Views;

/// <summary>
/// SimulateView.
/// </summary>
public partial class SimulateView : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SimulateView"/> class.
    /// </summary>
    public SimulateView()
    {
        // Loads the markup; its compiled bindings expect a SimulateViewModel DataContext.
        this.InitializeComponent();
    }
}
