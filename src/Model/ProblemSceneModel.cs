namespace PelsaFen.Model
{
    using Caliburn.Micro;

    /// <summary>
    /// A problem scene listed in the stage and solve question grids; IsCheck notifies its change so a
    /// grid's check column follows the select-all.
    /// </summary>
    public class ProblemSceneModel : PropertyChangedBase
    {
        private bool _isCheck;
        public bool IsCheck
        {
            get { return _isCheck; }
            set
            {
                _isCheck = value;
                NotifyOfPropertyChange(() => IsCheck);
            }
        }
    }
}
