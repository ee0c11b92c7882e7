using System.Windows;

namespace SolraTo
{
    public partial class App : Application
    {
    }
}
