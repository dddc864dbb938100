/*
 * Shows password rules as a Xamarin.Forms view, setting the special-character rule text in code.
 * Each checkbox handler stores its new checked state in a matching flag and then calls
 * CheckAllCompleted.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolnoVio.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRulesView : ContentView
    {
        /// <summary>
        /// Each flag holds the last Value from its checkbox's CheckedChanged event and starts
        /// false.
        /// </summary>
        bool eight { get; set; }
        bool camel { get; set; }
        bool numbers { get; set; }

        public PasswordRulesView()
        {
            InitializeComponent();

            // This has to follow InitializeComponent, because LabelData only exists once the XAML
            // is loaded.
            LabelData.Text = "Al menos un carácter especial. Puedes usar: - / : ; ( ) $ & @ . ? !";
        }

        void Eight_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            this.eight = e.Value;
            CheckAllCompleted();
        }

        void CheckAllCompleted()
        {
        }

        void CamelCase_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            this.camel = e.Value;
            CheckAllCompleted();
        }

        void Numbers_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            numbers = e.Value;
            CheckAllCompleted();
        }
    }
}
