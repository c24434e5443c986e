/*
 * Adapts delegates to WPF's ICommand. Execute calls the stored action, and CanExecute calls the
 * optional predicate, treating a missing one as always executable. CanExecuteChanged hands
 * subscribers to CommandManager.RequerySuggested, so WPF re-queries on its own triggers.
 */
using System;
using System.Windows.Input;

namespace WELNEVEL.CoveragePlanApp.Utils {
  public class RelayCommand : ICommand {
    private readonly Func<object, bool> _canExecute;
    private readonly Action<object> _execute;

    public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null) {
      this._execute = execute;
      this._canExecute = canExecute;
    }

    public bool CanExecute(object parameter) => this._canExecute == null || this._canExecute(parameter);

    /// <summary>
    /// No method here raises this event; the notifications come only from CommandManager.
    /// </summary>
    public event EventHandler CanExecuteChanged {
      add => CommandManager.RequerySuggested += value;
      remove => CommandManager.RequerySuggested -= value;
    }

    public void Execute(object parameter) {
      this._execute(parameter);
    }
  }
}
