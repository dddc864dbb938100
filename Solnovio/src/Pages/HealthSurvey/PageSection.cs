/*
 * Shows one theme of a health survey at a time as a scrolling page of questions, saves the answers
 * and then moves on to the next theme. The first page, created with index 0, fetches every
 * question of the survey and the list of themes and keeps both in static fields. Later pages,
 * pushed with a nonzero index, read those statics instead of fetching again. LoadTheme clears the
 * layout, and LoadQuestionsByTheme groups the theme's rows into principal questions with
 * subquestions, builds one VMQuestionRoot per principal and adds a Continue button that validates,
 * posts the answers and advances.
 */
using Foundation;
using SolnoVio.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using SolnoVio.Models;
using Newtonsoft.Json;
using SolnoVio.ViewModels.HealthSurvey;
using Acr.UserDialogs;
using SolnoVio.Interfaces;
using SolnoVio.Implementations;

namespace SolnoVio.Pages.HealthSurvey
{
    public class PageSection : ContentPage
    {
        /// <summary>
        /// Holds one grouped question. A principal question keeps its dependent rows in
        /// subPreguntas, and id_sub_pregunta is the level compared against them when grouping.
        /// </summary>
        public class Question
        {
            public int id_pregunta;
            public String descripcion;
            public String tipo_dato;
            public Decimal id_sub_pregunta;
            public String id_secuencia;
            public int id_consecutivo;
            public String id_label;
            public List<Question> subPreguntas = new List<Question>();
        }

        /// <summary>
        /// Holds a SELECT, RADIO or untyped subquestion. Respuestas and Consecutivos are appended
        /// together, so the same index pairs an option's text with its consecutive id.
        /// </summary>
        public class QuestionSelect : Question
        {
            public int selected;
            public List<String> Respuestas = new List<String>();
            public List<String> Consecutivos = new List<String>();
        }

        IOperations operServices;
        ScrollView rootScroll;

        public StackLayout slLayout; //stack que contiene las preguntas

        /// <summary>
        /// Static and shared by every PageSection instance. Only LoadSurvey assigns these two
        /// fields, so a page built with a nonzero index depends on an earlier index-0 page having
        /// loaded them.
        /// </summary>
        public static OperResult<JObject> allThemes; // All themes of POST query
        public static OperResult<List<Tema>> allThemesIndex; // All themes of survey
        /// <summary>
        /// Holds a position in allThemesIndex.data, not an id_tema. It is used to find the next
        /// theme.
        /// </summary>
        int indexTheme; // Actual theme
        int num_encuesta;


        /// <summary>
        /// An index of 0 starts the survey and loads its data. Any other index shows the theme at
        /// that position from the already loaded statics, and an index past the end of the list
        /// throws.
        /// </summary>
        public PageSection(int index = 0)
        {
            // Services
            operServices = new Operations();

            rootScroll = new ScrollView();

            // General UI
            Title = "Cuestionario de salud";
            StackLayout slRootQuestions = new StackLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(15, 15)
            };

            this.BackgroundColor = ColorManager.UIKitWhite;

            //extrear objeto encuesta y obtener el num_encuesta
            slLayout = slRootQuestions;
            // The survey number comes from the session and is used both for fetching questions and
            // for tagging every saved answer.
            num_encuesta = Convert.ToInt32(Mclub.Session.Encuesta.num_encuesta);

            rootScroll.Content = slRootQuestions;
            Content = rootScroll;

            if (index != 0)
            {
                indexTheme = index;
                int temaToLook = allThemesIndex.data[index].id_tema;
                LoadTheme(temaToLook);
            }
            else
            {
                this.indexTheme = 0;
                LoadSurvey(slRootQuestions, num_encuesta);
            }
            // This call is not awaited. On the index-0 path it runs before the asynchronous load
            // has added any content.
            rootScroll.ScrollToAsync(0, 0, false);
        }

        
        /// <summary>
        /// Runs as async void because the constructor cannot await it. The loading dialog stays up
        /// while the questions for num_encuesta are fetched, then the theme list is fetched with
        /// argument 1, and only when both succeed is the theme at indexTheme shown.
        /// </summary>
        public async void LoadSurvey(StackLayout slRoot, int num_encuesta, int index = 0)
        {
            UserDialogs.Instance.ShowLoading("");
            allThemes = await operServices.GetAllSurveyQuestions(Convert.ToInt32(num_encuesta));
            if (allThemes.success)
            {
                allThemesIndex = await operServices.getSurveyTemas(1);
                if (allThemesIndex.success)
                {
                    int temaToLook = allThemesIndex.data[indexTheme].id_tema;
                    LoadTheme(temaToLook);
                }
            } else
            {
                UserDialogs.Instance.Toast("No se pudo obtener la información del cuestionario");
            }
            // Runs after both branches, so the loading dialog is closed whether or not the fetch
            // succeeded.
            UserDialogs.Instance.HideLoading();
        }

        #region Temas

        /// <summary>
        /// Advances by pushing a new page for the next position instead of reloading this one, so
        /// every answered theme stays on the navigation stack. It returns false at the last theme
        /// so the caller can finish the survey.
        /// </summary>
        private bool LoadNexTheme()
        {
            if((indexTheme + 1) < allThemesIndex.data.Count)
            {
                Navigation.PushAsync(new PageSection(indexTheme + 1));
                return true;
            } 
            return false;
        }

        /// <summary>
        /// Reloads this same page in place with the theme at position i. LoadQuestionsByTheme uses
        /// it to skip themes that have no questions.
        /// </summary>
        private bool LoadNextThemeByNum(int i)
        {
            if(i < allThemesIndex.data.Count)
            {
                int temaToLook = allThemesIndex.data[i].id_tema;
                indexTheme = i;
                LoadTheme(temaToLook);

                return true;
            }
            return false;
        }

        /// <summary>
        /// The layout has to be cleared first, otherwise the previous theme's questions and
        /// Continue button would stay above the new ones.
        /// </summary>
        private void LoadTheme(int themeNum)
        {
            ClearSurvey(slLayout);
            LoadQuestionsByTheme(slLayout, allThemes, themeNum);
        }

        #endregion 

        /// Limpia por completo la pantalla
        private void ClearSurvey(StackLayout slRoot)
        {
            while (slRoot.Children.Count > 0)
            {
                slRoot.Children.RemoveAt(0);
            }
        }

        /// Carga las preguntas por tema
        public void LoadQuestionsByTheme(StackLayout slRoot, OperResult<JObject> result, int temaToLook)
        {
            // Se recuperal el listado de preguntas por tema
            var allQuestions = new List<Pregunta>(JsonConvert.DeserializeObject<List<Pregunta>>(result.data["data"].ToString())).Where(pr => pr.id_tema == temaToLook.ToString()).OrderBy(pr => int.Parse(pr.id_pregunta)).ThenBy(pr => int.Parse(pr.id_sub_pregunta)).ToList();
            // The rows were filtered by comparing id_tema as a string and sorted by id_pregunta
            // and then id_sub_pregunta, both parsed as integers, so a non-integer value in either
            // field throws. When a theme has no rows it is skipped. For example, an empty theme at
            // indexTheme 2 tries position 3, and if 3 equals the number of themes the survey
            // finishes instead.
            if (allQuestions.Count == 0)
            {
                if (!LoadNextThemeByNum(indexTheme + 1))
                {
                    finishSurvey();
                }
                return;
            }

            // First throws if no theme matches. temaToLook always comes from this same list,
            // though.
            var eco = allThemesIndex.data.First(x => x.id_tema == temaToLook);

            Label title = new Label { Text = eco.descripcion, TextColor = ColorManager.UXPurpleMid, FontAttributes = FontAttributes.Bold }; //new titulo
            slRoot.Children.Add(title);


            //Agrega comentario a la familia
            if (eco.descripcion == "Antecedentes familiares")
            {
                // This explanatory subtitle appears only for the theme whose description matches
                // that exact text.
                Label subtitle = new Label { Text = "Algunas enfermedades son hereditarias, por lo que estas preguntas nos ayudan a conocer tu carga genética y predisposición de padecerlas. Considera únicamente padre, madre, abuelos o hermanos.", TextColor = ColorManager.UIKitBlack, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) };
                slRoot.Children.Add(subtitle);
            }

            CreateSeparator(slRoot);

            List<Question> allQuestionsProcessed = new List<Question>();

            foreach (Pregunta p in allQuestions)
            {
                //Depuramiento de datos en base a consecutivo
                decimal consecutivo = Convert.ToDecimal(p.id_secuencia);
                // Looks up the principal already built for this row's id_pregunta, or gets -1 when
                // none has been built yet. The sort order ensures a principal's rows arrive
                // together.
                var exists = allQuestionsProcessed.FindIndex(x => x.id_pregunta == Convert.ToInt32(p.id_pregunta));

                // A whole-number id_secuencia on the first row of an id_pregunta starts a
                // principal. For example, "4" creates principal 4, while "4.1", or a repeated
                // whole "4", is handled as a dependent row of that principal.
                if (consecutivo % 1 == 0 && exists == -1) //Principal
                {
                    Question question = new Question();
                    question.id_pregunta = Convert.ToInt32(p.id_pregunta);
                    question.descripcion = p.descripcion;
                    question.tipo_dato = p.tipo_dato;
                    question.id_secuencia = p.id_secuencia;
                    question.id_consecutivo = Convert.ToInt32(p.id_consecutivo);
                    question.id_sub_pregunta = Convert.ToDecimal(p.id_sub_pregunta);
                    allQuestionsProcessed.Add(question);
                }
                else
                {
                    decimal ultimoConsecutivoActual = allQuestionsProcessed[exists].id_sub_pregunta;
                    // Drops rows whose text is exactly SI or NO and whose id_sub_pregunta is not
                    // above the principal's. For example, with the principal at 0, a row "SI" at 0
                    // is dropped, while "SI" at 1 is kept.
                    if (Convert.ToDecimal(p.id_sub_pregunta) > ultimoConsecutivoActual || (p.descripcion != "SI" && p.descripcion != "NO"))
                    {
                        // SELECT, RADIO and untyped rows are merged into one QuestionSelect per
                        // id_sub_pregunta. Rows of any other type each become a separate plain
                        // Question.
                        if (p.tipo_dato == "SELECT" || p.tipo_dato == "RADIO" || p.tipo_dato == "")
                        {
                            var subExists = allQuestionsProcessed[exists].subPreguntas.FindIndex(x => x.id_sub_pregunta == Convert.ToInt32(p.id_sub_pregunta));
                            if (subExists.Equals(-1))
                            {
                                QuestionSelect subQuestion = new QuestionSelect();
                                subQuestion.id_pregunta = Convert.ToInt32(p.id_pregunta);
                                subQuestion.descripcion = p.descripcion;
                                subQuestion.id_consecutivo = Convert.ToInt32(p.id_consecutivo);
                                subQuestion.tipo_dato = p.tipo_dato;
                                subQuestion.id_secuencia = p.id_secuencia;
                                subQuestion.id_sub_pregunta = Convert.ToDecimal(p.id_sub_pregunta);
                                // A row with a fractional sequence is an option. A row with a
                                // whole sequence supplies the subquestion's label instead.
                                if (consecutivo % 1 != 0)
                                {
                                    subQuestion.Respuestas.Add(p.descripcion);
                                    subQuestion.Consecutivos.Add(p.id_consecutivo);
                                } else
                                {
                                    subQuestion.id_label = p.descripcion;
                                }
                                allQuestionsProcessed[exists].subPreguntas.Add(subQuestion);

                            }
                            else if (p.tipo_dato == "RADIO")
                            {
                                // A RADIO row for an existing subquestion follows the same rule:
                                // it becomes either another option or the label. For example, rows
                                // "7.1 Diario" and "7.2 Semanal" at sub 1 give Respuestas [Diario,
                                // Semanal].
                                QuestionSelect subQuestionUpdated = (QuestionSelect)allQuestionsProcessed[exists].subPreguntas[subExists];
                                if (consecutivo % 1 != 0)
                                {
                                    subQuestionUpdated.Respuestas.Add(p.descripcion);
                                    subQuestionUpdated.Consecutivos.Add(p.id_consecutivo);
                                } else
                                {
                                    subQuestionUpdated.id_label = p.descripcion;
                                }
                                allQuestionsProcessed[exists].subPreguntas[subExists] = subQuestionUpdated;
                            }
                            else
                            {
                                // SELECT and untyped rows for an existing subquestion are always
                                // appended as options, whatever their sequence.
                                QuestionSelect subQuestionUpdated = (QuestionSelect)allQuestionsProcessed[exists].subPreguntas[subExists];
                                subQuestionUpdated.Respuestas.Add(p.descripcion);
                                subQuestionUpdated.Consecutivos.Add(p.id_consecutivo);
                                allQuestionsProcessed[exists].subPreguntas[subExists] = subQuestionUpdated;
                            }
                        }
                        else
                        {
                            // A non-select row is added as its own subquestion even when another
                            // row with the same id_sub_pregunta already exists.
                            Question subQuestion = new Question();
                            subQuestion.id_pregunta = Convert.ToInt32(p.id_pregunta);
                            subQuestion.descripcion = p.descripcion;
                            subQuestion.tipo_dato = p.tipo_dato;
                            subQuestion.id_secuencia = p.id_secuencia;
                            subQuestion.id_consecutivo = Convert.ToInt32(p.id_consecutivo);
                            subQuestion.id_sub_pregunta = Convert.ToDecimal(p.id_sub_pregunta);
                            allQuestionsProcessed[exists].subPreguntas.Add(subQuestion);
                        }
                    }
                }
            }

            //SL collection to binding
            StackLayout slCollections = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
            slRoot.Children.Add(slCollections); //Add the new sl to col

            List<VMQuestionRoot> questionRoots = new List<VMQuestionRoot>();
            //With processed data
            foreach (Question qp in allQuestionsProcessed)
            {
                // Each principal gets its own StackLayout, which is handed to its VMQuestionRoot
                // together with the question and also used as its binding context.
                var slChildren = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand }; //new sl for each quest
                slCollections.Children.Add(slChildren); //add new sl 

                var vmQuestionRoot = new VMQuestionRoot(slChildren, qp); //Bind de Q to sl quest (last)
                slChildren.BindingContext = vmQuestionRoot; //Set new binding

                // The command below captures this list, which keeps the same order as the
                // principals.
                questionRoots.Add(vmQuestionRoot); //save it for further process
            }

            var slNext = new StackLayout { WidthRequest = 100, Margin=new Thickness(0, 0, 0, 70) };

            var lbNext = UI.CreateCustomOptions("Continuar");

            // Manejo del comando del boton Siguiente
            var TAP_Next = new TapGestureRecognizer() { Command = new Command(async () =>
            {
                // If even one principal is unanswered, nothing is posted and a toast asks the user
                // to answer every question.
                bool shouldContinue = true;

                List<SubRespuesta> subRespuesta = new List<SubRespuesta>();

                // Checamos que todas las preguntas tengan una respuesta
                foreach (var qr in questionRoots)
                {
                    if (!qr.isAnswered)
                    {
                        shouldContinue = false;
                        break;
                    }
                }

                if (!shouldContinue)
                {
                    UserDialogs.Instance.Toast("Conteste todas las preguntas");
                } else
                {
                    UserDialogs.Instance.ShowLoading("");
                    bool allSaved = true;
                    var toSave = new List<RespuestaHRA>();

                    foreach (var qr in questionRoots)
                    {
                        // Only principals answered true produce rows, together with their
                        // subanswers. As a result, respuesta is "SI" on every row sent.
                        if (qr.isTrue) //Toda pregunta children será ignorada si no da true en el primer principal
                        {
                            toSave.Add(new RespuestaHRA
                            {
                                id_tema = temaToLook,
                                id_pregunta = qr.question.id_pregunta,
                                id_sub_pregunta = qr.question.id_sub_pregunta,
                                respuesta = qr.isTrue?"SI":"NO",
                                id_num_encuesta = num_encuesta,
                                id_consecutivo = qr.question.id_consecutivo
                            });
                            // Subanswers from all principals are gathered into one list so they
                            // can be posted in a single request.
                            var queSaveSubs = qr.GetSubResponse(num_encuesta, temaToLook);
                            if (queSaveSubs.Count > 0)
                            {
                                subRespuesta = subRespuesta.Concat(queSaveSubs).ToList(); //Solo values
                            }
                        }
                    }

                    // Principal answers and subanswers are posted as two separate requests. A
                    // failure in either one shows the error toast, and neither post undoes the
                    // other.
                    if (toSave.Count>0)
                    {
                        var respHra = new SurveyAnswersRequest<List<RespuestaHRA>>(toSave);
                        var result3 = await operServices.setSurveyRespuestaSave(respHra);
                        if (!result3.success)
                        {
                            allSaved = false;
                        }
                    }
                    if (subRespuesta.Count > 0)
                    {
                        var subResp = new SurveyAnswersRequest<List<SubRespuesta>>(subRespuesta);
                        var resp3 = await operServices.setSurveyRespuestaSave(subResp); //Guardamos las resp del usiario, solo subs
                        if(!resp3.success)
                        {
                            allSaved = false;
                        }
                    }

                    // After both posts succeed, the next theme's page is pushed. When there is
                    // none, the closing information page is pushed instead.
                    if (allSaved)
                    {
                        if (!LoadNexTheme())
                        {
                            finishSurvey();
                        } else
                        {
                            await rootScroll.ScrollToAsync(0, 0, false);
                        }
                    } else
                    {
                        UserDialogs.Instance.Toast("No se pudo guardar las preguntas");
                    }

                    // Closes the loading dialog on both the success path and the failure path.
                    UserDialogs.Instance.HideLoading();
                }
            })
            };
            TAP_Next.BindingContext = this;

            //Triggger SL tap
            slNext.GestureRecognizers.Add(TAP_Next);
            slNext.Children.Add(lbNext); //2 Add Lb of continue
            // The button is added last so it sits below every question. The 70-unit bottom margin
            // leaves room beneath it.
            slRoot.Children.Add(slNext); //3 Add children of next to root
        }


        /// <summary>
        /// Pushes the closing information page. It is reached either after the last theme is saved
        /// or when the remaining themes are all empty.
        /// </summary>
        private async void finishSurvey()
        {
            await Navigation.PushAsync(new PageImportantInfo());
        }

        /// <summary>
        /// Appends a one-unit gray line that spans the width of the layout and returns it.
        /// </summary>
        private BoxView CreateSeparator(StackLayout sl)
        {
            BoxView bxSeparator = new BoxView
            {
                BackgroundColor = ColorManager.UIKitGray,
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MinimumWidthRequest = 10,
                Margin = new Thickness(0,5)
            };

            sl.Children.Add(bxSeparator);

            return bxSeparator;
        }


    }
}
