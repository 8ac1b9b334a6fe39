/*
 * Fills a help dialog with the truth table for one kind of logic block, picked by a table id
 * string. BuildTable empties Items, then the one matching branch adds a heading row and data rows
 * as five-string tuples and sets the translated table name, the top and left labels and the help
 * text. GridVisibility and ShowLastColumn are worked out from Items each time they are read, so
 * the grid shows only when rows exist and the fifth column only when the heading fills it. The
 * dialog is closed by the action passed to the base constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Autofac;
using Normevex.Client.Windows;
using Normevex.Core;
using Normevex.Core.Client;
using Normevex.Core.Client.ViewModels;
using Normevex.Core.Extensions;

namespace Normevex.Client.ViewModels
{
    public class TruthTableViewModel :NotificationPromptViewModel 
    {
        /// <summary>
        /// Table ids accepted by BuildTable. Every value is distinct, so at most one branch matches
        /// a given id, and each value is also the translation key for that table's name.
        /// </summary>
        public static readonly string Channel = "Channel";
        public static readonly string ForAll = "ForAll";
        public static readonly string ForAnyTableName = "ForAnyTableName";
        public static readonly string AnyXYPairTableName = "AnyXYPairTableName";
        public static readonly string AnyXYPairDependent_NotOKNotVotingTrueTableName = "AnyXYPairDependent_NotOKNotVotingTrue";
        public static readonly string AnyXYPairDependent_NotOKVotingTrueTableName = "AnyXYPairDependent_NotOKVotingTrue";
        public static readonly string AnyXYPairAlertAndDanger3oo4TableName = "AnyXYPairAlertAndDanger3oo4TableName";
        public static readonly string OrOperatorBlockTableName = "OrOperatorBlockTableName";
        public static readonly string AndOperatorBlockTableName = "AndOperatorBlockTableName";

        /// <summary>
        /// Passes the base a condition that always yields true, an action that closes the
        /// TruthTableView dialog with false, null as the third argument, and a translated close
        /// tip.
        /// </summary>
        public TruthTableViewModel()
            : base(() => true, () => { UI.CloseDialog<TruthTableView>(false); }, null, closeTip: "Close".Translate())
        {
        }



        /// <summary>
        /// The checks are separate ifs rather than else-ifs, which works because the ids differ. An
        /// id that matches none, including null, leaves Items empty, while the labels, name and
        /// description keep whatever the previous call set.
        /// </summary>
        public void BuildTable(string tableId)
        {
            // Items is cleared in place rather than replaced, so the same collection object is
            // kept and only its rows change.
            Items.Clear();


            if (tableId == TruthTableViewModel.Channel)
            {
                // Row layout: Item1 is the row label and Item2 to Item5 are the cells. The first
                // row each branch adds is the heading, with an empty Item1 for the corner. Item5
                // is empty here, which keeps ShowLastColumn collapsed.
                Items.Add(new Tuple<string, string, string, string, string>("", "Alert/Danger", "Fault", "Bypass","")); // heading
                // True cells are written in Unicode bold letters, so they stand out in the grid
                // without any styling.
                Items.Add(new Tuple<string, string, string, string,string>("Output", "𝗧𝗿𝘂𝗲", "False (Note 1)","False (Note 1)","")); // data
                ChannelTopLabel = "SpecifiedChannel".Translate();
                channelLeftLabel = "";
                TableName = TruthTableViewModel.Channel.Translate();
                // Translated help text marks line breaks as <br/>, and replacing these with
                // Environment.NewLine lets the text show on separate lines.
                LogicDescription = "ChannelBlockHelp_SpecifiedChannel".Translate().Replace("<br/>", Environment.NewLine);
            }

            if (tableId == TruthTableViewModel.ForAll)
            {
                Items.Add(new Tuple<string, string, string, string, string>("", "(All) Alert/Danger", "Not OK/Fault", "Bypass","")); // heading
                Items.Add(new Tuple<string, string, string, string, string>("Output", "𝗧𝗿𝘂𝗲", "-", "-","")); // data
                TableName = TruthTableViewModel.ForAll.Translate();
                ChannelTopLabel = "ChannelTopLabel_ForAllHelp_Ch1andCh2andChN".Translate();
                channelLeftLabel = "";
                LogicDescription = "ForAllHelp_Ch1andCh2andChN".Translate().Replace("<br/>", Environment.NewLine);
            }

            if (tableId == TruthTableViewModel.ForAnyTableName)
            {
                Items.Add(new Tuple<string, string, string, string, string>("", "(Any) Alert/Danger", "Fault", "Bypass","")); // heading
                Items.Add(new Tuple<string, string, string, string, string>("Output", "𝗧𝗿𝘂𝗲", "-", "-",""));
                TableName = TruthTableViewModel.ForAnyTableName.Translate();
                ChannelTopLabel = "ChannelTopLabel_ForAny_Ch1orCh2orCh3orChN".Translate();
                channelLeftLabel = "";
                LogicDescription = "ForAnyHelp_Ch1orCh2orCh3orChN".Translate().Replace("<br/>", Environment.NewLine);
            }

            if (tableId == TruthTableViewModel.AnyXYPairTableName)
            {
                Items.Add(new Tuple<string, string, string, string, string>("", "Danger".Translate(), "Fault", "Bypass","")); // heading
                // Each data row crosses the state in Item1 with the column states of the heading.
                // Here row Danger with column Bypass and row Bypass with column Danger give True,
                // and every cell in the Fault row or the Fault column gives False.
                Items.Add(new Tuple<string, string, string, string, string>(" Danger", "𝗧𝗿𝘂𝗲", "False", "𝗧𝗿𝘂𝗲","")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Fault", "False", "False", "False","")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Bypass", "𝗧𝗿𝘂𝗲", "False", "False","")); // data

                TableName = TruthTableViewModel.AnyXYPairTableName.Translate();
                ChannelTopLabel = "ChannelTopLabel_ForAnyXY_FaultsVoteFalse".Translate();
                channelLeftLabel = "ChannelLeftLabel_ForAnyXY_FaultsVoteFalse".Translate();
                LogicDescription = "ForAnyXYHelp_FaultsVoteFalse".Translate().Replace("<br/>", Environment.NewLine);
            }
           
            if (tableId == TruthTableViewModel.AnyXYPairDependent_NotOKVotingTrueTableName)
            {
                Items.Add(new Tuple<string, string, string, string, string>("", "Danger".Translate(), "Fault", "Bypass","")); // heading
                // Every cell is True except row Bypass, column Bypass, so here Fault counts the
                // same as Danger.
                Items.Add(new Tuple<string, string, string, string, string>(" Danger", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲","")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Fault", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲","")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Bypass", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲", "False","")); // data
                ChannelTopLabel = "ChannelTopLabel_ForAnyXYDependent_FaultsVoteTrue".Translate();
                channelLeftLabel = "ChannelLeftLabel_ForAnyXYDependent_FaultsVoteTrue".Translate();
                // Unlike the first four branches, this one and the later ones also run the table
                // name through the <br/> replacement.
                TableName = TruthTableViewModel.AnyXYPairDependent_NotOKVotingTrueTableName.Translate().Replace("<br/>", Environment.NewLine);
                LogicDescription = "ForAnyXYDependent_FaultsVoteTrueHelp".Translate().Replace("<br/>", Environment.NewLine);
            }
            
            if (tableId == TruthTableViewModel.AnyXYPairDependent_NotOKNotVotingTrueTableName)
            {
                Items.Add(new Tuple<string, string, string, string, string>("", "Danger".Translate(), "Fault", "Bypass","")); // heading
                // True wherever either state is Danger. Fault and Bypass, alone or together, give
                // False.
                Items.Add(new Tuple<string, string, string, string, string>(" Danger", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲","")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Fault", "𝗧𝗿𝘂𝗲", "False", "False","")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Bypass", "𝗧𝗿𝘂𝗲", "False", "False","")); // data
                ChannelTopLabel = "ChannelTopLabel_ForAnyXYDependent_FaultsDontVote".Translate();
                channelLeftLabel = "ChannelLeftLabel_ForAnyXYDependent_FaultsDontVote".Translate();
                TableName = TruthTableViewModel.AnyXYPairDependent_NotOKNotVotingTrueTableName.Translate().Replace("<br/>", Environment.NewLine);
                LogicDescription = "ForAnyXYDependent_FaultsDontVoteHelp".Translate().Replace("<br/>", Environment.NewLine);
            }

            if (tableId == TruthTableViewModel.AnyXYPairAlertAndDanger3oo4TableName)
            {
                // This is the only table with five columns. Its heading fills Item5, so
                // ShowLastColumn becomes visible for it alone. It reuses the top and left labels
                // of the FaultsDontVote table.
                Items.Add(new Tuple<string, string, string, string, string>("", "Alert".Translate(), "Danger".Translate(), "Fault", "Bypass")); // heading
                // True appears only for Alert with Danger, Danger with Alert, and Danger with
                // Danger. Every cell in a Fault or Bypass row or column is False.
                Items.Add(new Tuple<string, string, string, string, string>(" Alert", "False", "𝗧𝗿𝘂𝗲", "False", "False")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Danger", "𝗧𝗿𝘂𝗲", "𝗧𝗿𝘂𝗲", "False", "False")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Fault", "False", "False", "False", "False")); // data
                Items.Add(new Tuple<string, string, string, string, string>(" Bypass", "False", "False", "False", "False")); // data
                ChannelTopLabel = "ChannelTopLabel_ForAnyXYDependent_FaultsDontVote".Translate();
                channelLeftLabel = "ChannelLeftLabel_ForAnyXYDependent_FaultsDontVote".Translate();
                TableName = TruthTableViewModel.AnyXYPairAlertAndDanger3oo4TableName.Translate().Replace("<br/>", Environment.NewLine);
                LogicDescription = "AnyXYPairAlertAndDanger3oo4Help".Translate().Replace("<br/>", Environment.NewLine);
            }
            
            if (tableId == TruthTableViewModel.OrOperatorBlockTableName)
            {
                // No rows are added for the operator blocks, so GridVisibility collapses the grid
                // and only the name and description are left. The top label is blanked so that no
                // label from a previous table lingers.
                ChannelTopLabel = "";
                channelLeftLabel = "";
                TableName = TruthTableViewModel.OrOperatorBlockTableName.Translate().Replace("<br/>", Environment.NewLine);
                LogicDescription = "OrOperatorBlockHelp".Translate().Replace("<br/>", Environment.NewLine);
            }
            
            if (tableId == TruthTableViewModel.AndOperatorBlockTableName)
            {
                ChannelTopLabel = "";
                channelLeftLabel = "";
                TableName = TruthTableViewModel.AndOperatorBlockTableName.Translate().Replace("<br/>", Environment.NewLine);
                LogicDescription = "AndOperatorBlockHelp".Translate().Replace("<br/>", Environment.NewLine);
            }

        }

        private Visibility gridVisibility;
        /// <summary>
        /// Worked out from Items on every read: one or more rows give Visible, and none gives
        /// Collapsed.
        /// </summary>
        public Visibility GridVisibility
        {
            get
            {
                if (Items.Count > 0)
                    return Visibility.Visible;
                return Visibility.Collapsed;

            }

            set
            {
                gridVisibility = value;
                Change();
            }
        }

        private Visibility showColumn;
        /// <summary>
        /// Visible only when a heading row exists and its Item5 is non-empty. Among the tables
        /// BuildTable adds, only the 3oo4 table meets this.
        /// </summary>
        public Visibility ShowLastColumn
        {
            get
            {
                if (Items.Count > 0 && Items[0].Item5.IsNotNullOrEmpty())
                    return Visibility.Visible;
                return Visibility.Collapsed;

            }

            set
            {
                showColumn = value;
                Change();
            }
        }


        private string channelTopLabel = string.Empty;
        public string ChannelTopLabel
        {
            get { return channelTopLabel; }
            set
            {
                channelTopLabel = value;
                Change();
            }
        }

        private string channelLeftLabel = string.Empty;
        public string ChannelLeftLabel
        {
            get { return channelLeftLabel; }
            set
            {
                channelLeftLabel = value;
                Change();
            }
        }

        private string tableName = string.Empty;
        public string TableName
        {
            get { return tableName; }
            set
            {
                tableName = value;
                Change();
            }
        }

        private string logicDescription = string.Empty;
        public string LogicDescription
        {
            get { return logicDescription; }
            set
            {
                logicDescription = value;
                Change();
            }
        }

        /// <summary>
        /// Each tuple is one grid row; see BuildTable for how its five strings are used.
        /// </summary>
        private ObservableCollection<Tuple<string, string, string, string, string>> items = new ObservableCollection<Tuple<string, string, string, string, string>>();
        public ObservableCollection<Tuple<string, string, string, string, string>> Items
        {
            get { return items; }
            set
            {
                items = value;
                Change();
            }
        }
    }
}
