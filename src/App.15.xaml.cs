/*
 * Application class whose constructor only runs InitializeComponent to load its markup-declared
 * resources.
 */
using Microsoft.Extensions.DependencyInjection;
using DorveMex.Services;

namespace DorveMex
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
        }
    }
}
