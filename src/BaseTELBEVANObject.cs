/*
 * Abstract base for editable named objects: names are cleaned so they never start with a digit or
 * contain spaces, each name change raises a version number, and MakeCopy deep-copies the object by
 * a JSON round trip with type names embedded, so the copy keeps its concrete subclass, then
 * optionally inserts it right after the original in the current sprite set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace TELBEVAN
{
    [DataContract]
    public abstract class BaseTELBEVANObject
    {
        [DataMember]
        private string _name;
        /// <summary>
        /// Not a data member, so MakeCopy does not carry this value over to the copy.
        /// </summary>
        protected long _version = 0;

        public BaseTELBEVANObject()
        {
            _name = "New" + GetType().Name;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                //prevent names that begin with a number
                if (value.Length > 0 && Char.IsDigit(value[0])) { value = "S" + value; }

                //prevent names with spaces
                value = value.Replace(" ", "");

                _name = value;
                _version++;
            }
        }

        public long Version
        {
            get { return _version; }
        }

        /// <summary>
        /// Displays an edit form for the object.
        /// </summary>
        public abstract DialogResult ShowEditForm();

        /// <summary>
        /// Deletes the current object.
        /// </summary>
        public abstract void Delete();

        public virtual BaseTELBEVANObject MakeCopy(bool addToSpriteSet = false)
        {
      
            var serializationSettings = new JsonSerializerSettings();

            serializationSettings.TypeNameHandling = TypeNameHandling.All;
            serializationSettings.TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple;

            BaseTELBEVANObject newObj = null;

            // The round trip yields an independent object; only members the data contract marks
            // are copied.
            newObj = (BaseTELBEVANObject) JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this, serializationSettings), serializationSettings);

            // Goes through the Name setter, so the copy's version is bumped as well.
            newObj.Name += "_COPY";

            if (addToSpriteSet)
            {
                if (this is GameLevel)
                {
                    // Inserting at p + 1 keeps the copy next to its source; if the source is not
                    // listed, p is -1 and the copy lands first.
                    int p = SpriteSet.Current.LevelList.IndexOf((GameLevel) this);
                    SpriteSet.Current.LevelList.Insert(p + 1, (GameLevel) newObj);
                }
                else
                {
                    int p = SpriteSet.Current.ImageList.IndexOf((SpriteBase) this);
                    SpriteSet.Current.ImageList.Insert(p + 1, (SpriteBase) newObj);
                }
                
            }

            return newObj;
        }

        public virtual string GetCategory()
        {
            return "";
        }

        public virtual string GetDescription()
        {
            return "";
        }

        public virtual IDictionary<string, Func<bool>> CustomCommands
        {
            get
            {
                return null;
            }
        }
    }
}
