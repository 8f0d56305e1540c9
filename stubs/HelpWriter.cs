// Stand-in for the helpwriterlibrary and DThelpwriterlibrary help viewer, which no package registry serves.
// HWProject is the help file's content (a title and topics, read with protobuf-net);
// HelpViewer is a window that lists the topics and shows the text of the chosen one.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace helpwriterlibrary
{
    /// <summary>A help project: its title and topics.</summary>
    [ProtoBuf.ProtoContract]
    public class HWProject
    {
        [ProtoBuf.ProtoMember(1)]
        public string Title = string.Empty;

        [ProtoBuf.ProtoMember(2)]
        public List<HWTopic> Topics = new List<HWTopic>();
    }

    /// <summary>A help topic: its title and text.</summary>
    [ProtoBuf.ProtoContract]
    public class HWTopic
    {
        [ProtoBuf.ProtoMember(1)]
        public string Title = string.Empty;

        [ProtoBuf.ProtoMember(2)]
        public string Text = string.Empty;

        public override string ToString()
        {
            return Title;
        }
    }
}

namespace DThelpwriterlibrary
{
    /// <summary>A window that lists the topics of a help project and shows the chosen one.</summary>
    public class HelpViewer : Window
    {
        public HelpViewer(helpwriterlibrary.HWProject project)
        {
            ListBox topics = new ListBox { ItemsSource = project.Topics, Width = 220 };
            TextBox text = new TextBox { IsReadOnly = true, TextWrapping = TextWrapping.Wrap };
            topics.SelectionChanged += (sender, e) =>
            {
                helpwriterlibrary.HWTopic topic = topics.SelectedItem as helpwriterlibrary.HWTopic;
                text.Text = topic == null ? string.Empty : topic.Text;
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(topics, Dock.Left);
            panel.Children.Add(topics);
            panel.Children.Add(text);
            Content = panel;
            Title = project.Title;
            if (project.Topics.Count > 0)
            {
                topics.SelectedIndex = 0;
            }
        }

        /// <summary>The title of the viewer's window.</summary>
        public string ViewerTitle
        {
            get { return Title; }
            set { Title = value; }
        }
    }
}
