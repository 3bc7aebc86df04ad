/*
 * Declares a view model that has only an empty constructor, with no properties, commands or state
 * of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PelsaFen.Analysis.Shell.Views;
using TouchShell.Base;
using System.ComponentModel.Composition;
using PelsaFen.Model;


namespace PelsaFen.Analysis.Shell.ViewModels
{
    public class QueryKnowledgeViewModel
    {

        public QueryKnowledgeViewModel()
        {

        }
    }
}
