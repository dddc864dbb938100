/*
 * Builds the controls for one survey question directly into the caller's StackLayout: a label, a
 * Sí/No row and a hidden block of sub-question inputs, in that order. Each sub-question is paired
 * with its input in subInputs, in the order of subPreguntas; isAnswered and GetSubResponse read
 * answers back only through those pairs. A sub-question that is a QuestionSelect gets a Picker
 * over its Respuestas, and every other one gets an Entry. The answer state starts empty and sets
 * both the button colours and whether the sub-question block shows.
 */
using System;
using System.Collections.Generic;
using SolnoVio.Helpers;
using SolnoVio.Models;
using SolnoVio.Pages.HealthSurvey;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.HealthSurvey
{
    /// <summary>
    /// One principal survey question answered "Sí" or "No", drawn into the layout it is given.
    /// "Sí" shows its sub-questions: SELECT, RADIO or untyped ones as a list of options, any other
    /// type as a text field.
    /// </summary>
    public class VMQuestionRoot : ViewModelMaster
    {
        public PageSection.Question question;

        /// <summary>
        /// Null until a button is tapped, true for Sí, false for No.
        /// </summary>
        bool? answer;
        readonly StackLayout subLayout;
        readonly Button buttonYes;
        readonly Button buttonNo;
        /// <summary>
        /// Each sub-question is paired with the view that holds its answer.
        /// </summary>
        readonly List<KeyValuePair<PageSection.Question, View>> subInputs = new List<KeyValuePair<PageSection.Question, View>>();

        public VMQuestionRoot(StackLayout layout, PageSection.Question question)
        {
            this.question = question;

            layout.Children.Add(new Label
            {
                Text = question.descripcion,
                TextColor = ColorManager.UIKitBlack,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            });

            buttonYes = new Button { Text = "Sí", HorizontalOptions = LayoutOptions.FillAndExpand };
            buttonNo = new Button { Text = "No", HorizontalOptions = LayoutOptions.FillAndExpand };
            buttonYes.Clicked += (sender, e) => SetAnswer(true);
            buttonNo.Clicked += (sender, e) => SetAnswer(false);
            // With no answer yet, both buttons get the unselected colours.
            PaintButtons();
            layout.Children.Add(new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { buttonYes, buttonNo }
            });

            // Hidden until Sí is chosen; SetAnswer controls it.
            subLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
            foreach (var sub in question.subPreguntas)
            {
                View input;
                var select = sub as PageSection.QuestionSelect;
                if (select != null)
                {
                    // The label shows id_label when it is set, otherwise the description.
                    subLayout.Children.Add(new Label
                    {
                        Text = string.IsNullOrEmpty(select.id_label) ? select.descripcion : select.id_label,
                        TextColor = ColorManager.UIKitBlack,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    });
                    var picker = new Picker { Title = "Selecciona", ItemsSource = select.Respuestas };
                    // The chosen index is also written onto the sub-question itself; it stays -1
                    // while nothing is picked.
                    picker.SelectedIndexChanged += (sender, e) => select.selected = picker.SelectedIndex;
                    input = picker;
                }
                else
                {
                    subLayout.Children.Add(new Label
                    {
                        Text = sub.descripcion,
                        TextColor = ColorManager.UIKitBlack,
                        FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
                    });
                    input = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
                }
                subLayout.Children.Add(input);
                // isAnswered and GetSubResponse depend on these pairs, not on the layout's
                // children.
                subInputs.Add(new KeyValuePair<PageSection.Question, View>(sub, input));
            }
            layout.Children.Add(subLayout);
        }

        /// <summary>
        /// "No" answers the question; "Sí" also needs every sub-question answered.
        /// </summary>
        public bool isAnswered
        {
            get
            {
                // No tap yet means not answered.
                if (answer == null)
                    return false;
                if (answer == false)
                    return true;
                foreach (var pair in subInputs)
                {
                    // Example: Sí with two sub-questions, one Entry filled and one Picker
                    // untouched, gives false.
                    if (string.IsNullOrWhiteSpace(AnswerOf(pair.Value)))
                        return false;
                }
                return true;
            }
        }

        public bool isTrue
        {
            get { return answer == true; }
        }

        /// <summary>
        /// Answers of the sub-questions, to save after the principal "SI". An option keeps the
        /// consecutivo of the chosen row.
        /// </summary>
        public List<SubRespuesta> GetSubResponse(int numEncuesta, int idTema)
        {
            var result = new List<SubRespuesta>();
            // For No or no answer the list is empty, so nothing is saved for the sub-questions.
            if (answer != true)
                return result;

            foreach (var pair in subInputs)
            {
                var text = AnswerOf(pair.Value);
                // Blank answers produce no row at all.
                if (string.IsNullOrWhiteSpace(text))
                    continue;

                // The sub-question's own consecutivo is the default, used for text fields.
                var consecutivo = pair.Key.id_consecutivo;
                var select = pair.Key as PageSection.QuestionSelect;
                var picker = pair.Value as Picker;
                // A non-blank picker answer means SelectedIndex is at least 0. Index 2 takes
                // Consecutivos[2]; an index past the end of the list keeps the default.
                if (select != null && picker != null && picker.SelectedIndex < select.Consecutivos.Count)
                    consecutivo = Convert.ToInt32(select.Consecutivos[picker.SelectedIndex]);

                result.Add(new SubRespuesta
                {
                    id_tema = idTema,
                    id_pregunta = pair.Key.id_pregunta,
                    id_sub_pregunta = pair.Key.id_sub_pregunta,
                    respuesta = text.Trim(),
                    id_num_encuesta = numEncuesta,
                    id_consecutivo = consecutivo
                });
            }
            return result;
        }

        static string AnswerOf(View input)
        {
            var picker = input as Picker;
            if (picker != null)
                return picker.SelectedIndex >= 0 ? (string)picker.SelectedItem : null;
            // Entries give their text; any other view gives null.
            return (input as Entry)?.Text;
        }

        void SetAnswer(bool value)
        {
            answer = value;
            // The block appears only for Sí and only when there is at least one sub-question; No
            // hides it again.
            subLayout.IsVisible = value && subInputs.Count > 0;
            PaintButtons();
        }

        void PaintButtons()
        {
            // The chosen button gets purple fill with white text and the other gets the inverse. A
            // null answer leaves both unselected.
            buttonYes.BackgroundColor = answer == true ? ColorManager.UIKitPurple : ColorManager.UIKitWhite;
            buttonYes.TextColor = answer == true ? ColorManager.UIKitWhite : ColorManager.UIKitPurple;
            buttonNo.BackgroundColor = answer == false ? ColorManager.UIKitPurple : ColorManager.UIKitWhite;
            buttonNo.TextColor = answer == false ? ColorManager.UIKitWhite : ColorManager.UIKitPurple;
        }
    }
}
