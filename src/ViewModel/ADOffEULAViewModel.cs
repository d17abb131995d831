/*
 * Lazily creates one shared instance on the first read of Instance. It derives from ModelBase and
 * adds no members of its own.
 */
using System.Windows;
using System.Windows.Controls;


namespace ActiveDisplayOff_GARLAVIO.ViewModel
{
    public class ADOffEULAViewModel : ModelBase
    {
        private static ADOffEULAViewModel _instance;
        public static ADOffEULAViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ADOffEULAViewModel();
                }
                return _instance;
            }
        }
    }
}
