using System.Reactive;
using ReactiveUI;

namespace Nncase.Studio.ViewModels;

/// <summary>Steps through the pages.</summary>
public class NavigatorViewModel : ReactiveObject
{
    /// <summary>Initializes a new instance of the <see cref="NavigatorViewModel"/> class.</summary>
    public NavigatorViewModel()
    {
        GoToPrevious = ReactiveCommand.Create(() => { PageIndex--; });
        GoToNext = ReactiveCommand.Create(() => { PageIndex++; });
    }

    /// <summary>Gets the pages, in order.</summary>
    public List<object> Pages { get; } = [];

    /// <summary>Gets or sets the index of the current page.</summary>
    public int PageIndex
    {
        get;
        set
        {
            this.RaiseAndSetIfChanged(ref field, value);
            this.RaisePropertyChanged(nameof(IsLast));
            this.RaisePropertyChanged(nameof(CurrentStep));
            this.RaisePropertyChanged(nameof(CurrentPage));
        }
    }

    /// <summary>Gets the number of pages.</summary>
    public int PageCount => Pages.Count;

    /// <summary>Gets a value indicating whether the current page is the last.</summary>
    public bool IsLast => PageIndex == PageCount - 1;

    /// <summary>Gets the step, such as "1/2".</summary>
    public string CurrentStep => $"{PageIndex + 1}/{PageCount}";

    /// <summary>Gets the current page.</summary>
    public object CurrentPage => Pages[PageIndex];

    /// <summary>Gets the command to the previous page.</summary>
    public ReactiveCommand<Unit, Unit> GoToPrevious { get; }

    /// <summary>Gets the command to the next page.</summary>
    public ReactiveCommand<Unit, Unit> GoToNext { get; }
}
