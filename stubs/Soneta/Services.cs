// Stand-in for enova365 (Soneta.Config, .Tools, .Business.UI, .Business.App, .Business.Db): the host program
// is not rebuilt here. Configuration tree, file storage, progress, views, actions and message boxes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Soneta.Business;
using Soneta.Types;

namespace Soneta.Config
{
    public enum CfgNodeType
    {
        Enterprise,
        User
    }

    public enum AttributeType
    {
        Logic,
        String
    }

    public class CfgManager
    {
        public CfgManager(Session session) => Root = session.Login.Database.Config;

        public CfgNode Root { get; }
    }

    public class CfgNode
    {
        public string Name { get; set; }
        public CfgNodeType Type { get; set; }
        public List<CfgNode> Nodes { get; set; } = new List<CfgNode>();
        public List<CfgAttribute> Attributes { get; set; } = new List<CfgAttribute>();

        public CfgNode FindSubNode(string name) => Nodes.FirstOrDefault(n => n.Name == name);

        public CfgNode AddNode(string name, CfgNodeType type)
        {
            var node = new CfgNode { Name = name, Type = type };
            Nodes.Add(node);
            return node;
        }

        public CfgAttribute FindAttribute(string name) => Attributes.FirstOrDefault(a => a.Name == name);

        public CfgAttribute AddAttribute(string name, AttributeType type, object value)
        {
            var attribute = new CfgAttribute { Name = name, Type = type, Value = value };
            Attributes.Add(attribute);
            return attribute;
        }
    }

    public class CfgAttribute
    {
        public string Name { get; set; }
        public AttributeType Type { get; set; }
        public object Value { get; set; }
    }
}

namespace Soneta.Tools
{
    public static class TraceInfo
    {
        public static void WriteProgress(string text) { }
        public static void SetProgressBar(Percent percent) { }
    }

    public enum FileStorageMode
    {
        DataBase
    }

    public static class FileStorageProvider
    {
        public static FileStorageMode Mode { get; set; }
    }

    public interface IStorageContext
    {
        string Name { get; }
    }

    public interface IStorageProvider
    {
        IEnumerable<IStorageContext> GetContexts(bool withCurrentOperator);
        Stream GetStreamReader(string path);
        Stream GetStreamWriter(string path, IStorageContext context);
    }

    /// <summary>Files kept in the database, by path; a missing file reads as null.</summary>
    class DatabaseStorageProvider : IStorageProvider
    {
        readonly Database database;

        public DatabaseStorageProvider(Database database) => this.database = database;

        public IEnumerable<IStorageContext> GetContexts(bool withCurrentOperator) =>
            new IStorageContext[] { new StorageContext("Wszyscy operatorzy") };

        public Stream GetStreamReader(string path) =>
            database.Files.TryGetValue(path, out var text) ? new MemoryStream(Encoding.UTF8.GetBytes(text)) : null;

        public Stream GetStreamWriter(string path, IStorageContext context) => new FileWriter(database, path);

        record StorageContext(string Name) : IStorageContext;

        class FileWriter : MemoryStream
        {
            readonly Database database;
            readonly string path;

            public FileWriter(Database database, string path)
            {
                this.database = database;
                this.path = path;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    database.Files[path] = Encoding.UTF8.GetString(ToArray());
                base.Dispose(disposing);
            }
        }
    }
}

namespace Soneta.Business.Db
{
    public class DictionaryItem
    {
        public string Value { get; set; }
    }
}

namespace Soneta.Business.App
{
    public class BusApplication
    {
        public static BusApplication Instance { get; } = new BusApplication();

        /// <summary>Desktop enova365 here: files are given by their path.</summary>
        public bool Is365 => false;
    }

    public class NamedStream
    {
        public string FileName { get; set; }
        public byte[] Content { get; set; }
        public Stream GetStream() => new MemoryStream(Content);
    }
}

namespace Soneta.Business.UI
{
    public enum MessageBoxInformationType
    {
        Information,
        Warning,
        Error
    }

    public class MessageBoxInformation
    {
        public MessageBoxInformation(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; }
        public string Text { get; }
        public MessageBoxInformationType Type { get; set; }
    }

    public class FileDialogInfo
    {
        public string Title { get; set; }
        public string Filter { get; set; }
    }

    [Flags]
    public enum ActionMode
    {
        None = 0,
        SingleSession = 1,
        ConfirmSave = 2,
        Progress = 4
    }

    public enum ActionIcon
    {
        Accept,
        Display
    }

    /// <summary>A worker's method shown as a list action.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ActionAttribute : Attribute
    {
        public ActionAttribute(string name) => Name = name;

        public string Name { get; }
        public ActionMode Mode { get; set; }
        public ActionIcon Icon { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class NewRowAttribute : Attribute
    {
        public NewRowAttribute(string name, Type rowType)
        {
            Name = name;
            RowType = rowType;
        }

        public string Name { get; }
        public Type RowType { get; }
    }

    public class ContextEventArgs : EventArgs
    {
        public ContextEventArgs(Context context) => Context = context;
        public Context Context { get; }
    }

    public class CreateViewEventArgs : ContextEventArgs
    {
        public CreateViewEventArgs(Context context) : base(context) { }
        public object DataSource { get; set; }
    }

    public class ActionEventArgs : ContextEventArgs
    {
        public enum Actions
        {
            New,
            Delete
        }

        public ActionEventArgs(Context context, Actions action, object focusedData) : base(context)
        {
            Action = action;
            FocusedData = focusedData;
        }

        public Actions Action { get; }
        public object FocusedData { get; set; }
    }

    public delegate void ContextEventHandler(object sender, ContextEventArgs args);
    public delegate void CreateViewEventHandler(object sender, CreateViewEventArgs args);

    /// <summary>A grid view; the host raises its events with the On… methods.</summary>
    public class ViewInfo
    {
        public event ContextEventHandler InitContext;
        public event CreateViewEventHandler CreateView;
        public event EventHandler<ActionEventArgs> Action;

        public NewRowAttribute[] NewRows { get; set; }

        public void OnInitContext(Context context) => InitContext?.Invoke(this, new ContextEventArgs(context));

        public object OnCreateView(Context context)
        {
            var args = new CreateViewEventArgs(context);
            CreateView?.Invoke(this, args);
            return args.DataSource;
        }

        public object OnAction(Context context, ActionEventArgs.Actions action, object focusedData)
        {
            var args = new ActionEventArgs(context, action, focusedData);
            Action?.Invoke(this, args);
            return args.FocusedData;
        }
    }
}
