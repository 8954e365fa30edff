using System.Windows;
namespace jalbeZa
{
    public partial class App : Application
    {
    }
}
