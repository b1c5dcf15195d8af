using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace TELBEVAN
{
    /// <summary>
    /// A set of sprites, levels and sounds for one platform. The platform providers derive from it;
    /// the set being edited is Current. Saved as XML through its data contract.
    /// </summary>
    [DataContract]
    [KnownType("KnownTypes")]
    public abstract class SpriteSet
    {
        protected static SpriteSet _current;

        public static SpriteSet Current
        {
            get { return _current; }
        }

        [DataMember]
        protected EPlatform _targetPlatform;

        public EPlatform TargetPlatform
        {
            get { return _targetPlatform; }
        }

        [DataMember]
        public byte[] Inks = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();

        [DataMember]
        public EMode Mode { get; set; }

        [DataMember]
        public List<SpriteBase> ImageList = new List<SpriteBase>();

        [DataMember]
        public List<GameLevel> LevelList = new List<GameLevel>();

        [DataMember]
        public bool OutputSpriteDimensions { get; set; }

        [DataMember]
        public bool EncodeLevelsRLE { get; set; }

        /// <summary>
        /// The file the set was last saved to or opened from; null for a set never saved.
        /// </summary>
        public string Filename { get; set; }

        public SoundSet Sound { get; set; } = new SoundSet();

        /// <summary>
        /// The sounds go through XmlSerializer, which rebuilds their lines as AYMusic expects.
        /// </summary>
        [DataMember]
        private string SoundXML
        {
            get
            {
                var sw = new StringWriter();
                soundSerializer.Serialize(sw, Sound);
                return sw.ToString();
            }
            set { Sound = (SoundSet)soundSerializer.Deserialize(new StringReader(value)); }
        }

        private static readonly XmlSerializer soundSerializer = new XmlSerializer(typeof(SoundSet), new[] { typeof(AYSFX) });

        [DataMember]
        private string _formatterType;

        private ILanguageFormatter _formatter;

        private List<Tuple<object, long>> _checkpoint = new List<Tuple<object, long>>();

        /// <summary>
        /// Data-contract loading runs no constructor: the defaults are set here, and the set becomes
        /// Current before its levels are read, since their tiles are looked up in its ImageList.
        /// </summary>
        [OnDeserializing]
        private void beforeLoad(StreamingContext sc)
        {
            _current = this;
            Inks = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray();
            ImageList = new List<SpriteBase>();
            LevelList = new List<GameLevel>();
            Sound = new SoundSet();
            _checkpoint = new List<Tuple<object, long>>();
        }

        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(SpriteSet).Assembly.GetTypes().Where(t => !t.IsAbstract && (t.IsSubclassOf(typeof(SpriteSet)) || t.IsSubclassOf(typeof(SpriteBase))));
        }

        public abstract void Initialize();

        /// <summary>
        /// Asks for a new item of this platform; null when cancelled.
        /// </summary>
        public abstract SpriteBase ShowNewSpriteDialog();

        public abstract IEnumerable<Color> Palette { get; }

        public abstract string InkDescription(byte ink);

        public abstract IDictionary<string, Func<bool>> PaletteConfigCommands();

        public abstract IDictionary<string, Func<bool>> ToolCommands();

        public virtual IDictionary<string, ModeOption> ModesAvailable
        {
            get { return null; }
        }

        /// <summary>
        /// Asks for the platform and makes a new set of it Current; Current stays as it was on
        /// Cancel.
        /// </summary>
        public static void CreateSpriteSet()
        {
            var frm = new SpriteSetOptionsFrm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Activator.CreateInstance(frm.SelectedSetType);
            }
        }

        public static void FromXML(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                _current = (SpriteSet)new DataContractSerializer(typeof(SpriteSet)).ReadObject(reader);
            }
        }

        public string toXML()
        {
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true }))
            {
                new DataContractSerializer(typeof(SpriteSet)).WriteObject(writer, this);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The output formatters of a set type: its nested formatters tagged with PlatformInfo, by
        /// description, in declaration order.
        /// </summary>
        public static IDictionary<string, Type> FormattersAvailable(Type setType)
        {
            var result = new ListDictionary<string, Type>();
            foreach (var t in setType.GetNestedTypes().Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(ILanguageFormatter))))
            {
                var info = t.GetCustomAttribute<PlatformInfoAttribute>();
                if (info != null)
                {
                    result[info.Description] = t;
                }
            }
            return result;
        }

        /// <summary>
        /// The chosen output formatter, the set's first one until another is chosen.
        /// </summary>
        public ILanguageFormatter Formatter
        {
            get
            {
                if (_formatter == null)
                {
                    var available = FormattersAvailable(GetType()).Values;
                    var type = available.FirstOrDefault(t => t.FullName == _formatterType) ?? available.First();
                    _formatter = (ILanguageFormatter)Activator.CreateInstance(type);
                }
                return _formatter;
            }
        }

        public void SetFormatterType(Type formatterType)
        {
            _formatterType = formatterType.FullName;
            _formatter = null;
        }

        /// <summary>
        /// The output of the chosen formatter, a section a key: the sprites by category, then the
        /// levels, the support code and the example where there are any.
        /// </summary>
        public IDictionary<string, string> GenerateAssembly()
        {
            var result = new ListDictionary<string, string>();
            foreach (var section in Formatter.GenerateSpriteOutput(ImageList))
            {
                result[section.Key] = section.Value;
            }
            if (LevelList.Any())
            {
                result["Levels"] = Formatter.GenerateLevels(LevelList);
            }
            var support = Formatter.GenerateSupportOutput();
            if (support != null)
            {
                result["Support"] = support;
            }
            var example = Formatter.GenerateExample();
            if (example != null)
            {
                result["Example"] = example;
            }
            return result;
        }

        /// <summary>
        /// Sets the pens of the current mode to the set's inks through the firmware's SCR SET INK.
        /// </summary>
        public string GenerateInkAssembly()
        {
            int pens = Mode == EMode.Mode0 ? 16 : (Mode == EMode.Mode1 ? 4 : 2);
            var sb = new StringBuilder();
            for (int pen = 0; pen < pens; pen++)
            {
                sb.Append("ld a, " + pen + "\r\nld b, " + Inks[pen] + "\r\nld c, " + Inks[pen] + "\r\ncall &BC32 ; SCR SET INK\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// A blank indexed image whose palette holds the set's ink colours, in pen order.
        /// </summary>
        public Image MakeBlankGIF(int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            var palette = bmp.Palette;
            for (int i = 0; i < Inks.Length && i < palette.Entries.Length; i++)
            {
                palette.Entries[i] = Palette.ElementAtOrDefault(Inks[i]);
            }
            bmp.Palette = palette;
            return bmp;
        }

        public string NextUniqueSpriteName()
        {
            int n = ImageList.Count + 1;
            while (ImageList.Any(s => s.Name == "Sprite" + n))
            {
                n++;
            }
            return "Sprite" + n;
        }

        public void addCopy(SpriteBase sprite)
        {
            sprite.MakeCopy(true);
        }

        private List<Tuple<object, long>> versions()
        {
            return ImageList.Cast<BaseTELBEVANObject>().Concat(LevelList).Select(o => Tuple.Create((object)o, o.Version)).ToList();
        }

        /// <summary>
        /// Remembers each item and its version, as they stand once saved or loaded.
        /// </summary>
        [OnDeserialized]
        public void SetVersionCheckpoint(StreamingContext sc)
        {
            _checkpoint = versions();
        }

        /// <summary>
        /// True when an item was added, removed, moved or edited since the checkpoint.
        /// </summary>
        public bool HasUnsavedChanges
        {
            get { return !versions().SequenceEqual(_checkpoint); }
        }
    }
}
