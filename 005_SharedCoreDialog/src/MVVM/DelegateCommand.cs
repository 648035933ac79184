using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// A command that runs an action. With a delay in milliseconds, an execution that comes
    /// within the delay of the last one that ran is ignored, so a double tap runs once.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private static readonly Stopwatch Clock = Stopwatch.StartNew();

        private readonly Action<T> _execute;
        private readonly long _delayClick;
        private long _nextRunTime;

        public DelegateCommand(Action<T> execute, long delayClick = 0)
        {
            _execute = execute;
            _delayClick = delayClick;
        }

        /// <summary>
        /// Never raised: the command can always execute.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            var now = Clock.ElapsedMilliseconds;
            if (now < _nextRunTime)
            {
                return;
            }

            _nextRunTime = now + _delayClick;
            _execute((T)parameter);
        }
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute, long delayClick = 0) : base(parameter => execute(), delayClick)
        {
        }
    }
}
