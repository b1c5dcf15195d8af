/*
 * Serializable containers for music and sound effects built on AYMusic. SoundSet holds the music
 * list, AYSFX emits an assembly play routine named after itself, and BindableLines keeps every
 * AYMusicLine linked to its owning AYMusic when rows are inserted or created through data binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TELBEVAN
{
    [Serializable()]
    public class SoundSet
    {
        // Class that handles a set of music and f/x
        public List<AYMusic> MusicList;

        public SoundSet()
        {
            MusicList = new List<AYMusic>();
        }
    }
    [Serializable]
    public class AYSFX : AYMusic
    {
        public AYSFX() : base()
        {
        }

        public override void GenerateAssemblyFns(StringBuilder sb)
        {
            // Emits the label .NamePlay, then four ld ix, Name lines: the first followed by call
            // musicInit and the other three by call musicQueue. A final ret ends the routine, and
            // lines are joined with CRLF.
            sb.Append("." + this.Name + "Play");
            for (int a=0; a<=3; a++)
            {
                sb.Append("\r\n" + "ld ix, " + this.Name);
                if (a==0)
                {
                    sb.Append("\r\n" + "call musicInit");
                } else
                {
                    sb.Append("\r\n" + "call musicQueue");
                }
            }
            sb.Append("\r\n" + "ret\r\n\r\n");
        }

        // Signal that the length of an SFX is OK (or not)
        public delegate void SFXStatusMessageEventHandler(bool lengthOK);
        private event SFXStatusMessageEventHandler SFXStatusMessageEvent;
        /// <summary>
        /// Custom accessors forward subscriptions to the private event field.
        /// </summary>
        public event SFXStatusMessageEventHandler SFXStatusMessage
        {
            add { SFXStatusMessageEvent += value; }
            remove { SFXStatusMessageEvent -= value; }
        }
    }
    [Serializable]
    public class BindableLines : BindingList<AYMusicLine>
    {
        private AYMusic _parentMusic;

        public BindableLines(AYMusic parentMusic)
        {
            this.AllowNew = true;
            this._parentMusic = null;
            _parentMusic = parentMusic;
        }

        // Ensure the binding app has it's binding set when an item is inserted.
        protected override void InsertItem(int index, AYMusicLine item)
        {
            // The parent link is set after the base insert, so every path that adds a line,
            // including Add and AddNew, goes through here.
            base.InsertItem(index, item);
            item.SetMusic(_parentMusic);
        }

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);

            // If a new AYMusicLine hasn't been created, create one.
            if (e.NewObject == null)
            {
                // Runs only when no AddingNew handler supplied an object, so a grid's new row is
                // still created with its parent music.
                e.NewObject = new AYMusicLine(_parentMusic);
            }
        }
    }
}
