/*
 * Holds a network's descriptive data (name, description, file name, last-write time, size and node
 * count) and the BoolNode list it was given; the Category, Description and ReadOnly attributes are
 * the ones a PropertyGrid reads. update copies the node count from a DrawArea, and saved reads
 * file name, date and size from the file on disk, so it has to run after that file exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Boolean_Prototype
{
    [Serializable]
    public class Document
    {
        /// <summary>
        /// Stores the caller's list reference, so later changes to that list show through getBNL.
        /// </summary>
        public void setBNL(List<BoolNode> bnl)
        {
            boolNodesList = bnl;
        }

        public List<BoolNode> getBNL()
        {
            return boolNodesList;
        }
        [Category("Network"), DefaultValue("Untitled"),
        Description("Name of the network")]
        public string Name   // name
        {
           get 
            {
                return name;
            }
           set
           {
               name = value;
           }

        }

        [Category("Network"),
        Description("Description of the newtork"),
        DefaultValue("(none)")]
        public string Description    // description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }

        }

        [Category("Properties"), DefaultValue("(none)"),
        Description("Last Edited"), ReadOnly(true)]
        public DateTime Date    // modified time
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        [Category("Properties"), DefaultValue("(none)"),
        Description("Size in kb"), ReadOnly(true)]
        public long Size    //size in kb
        {
            get
            {
                // The field holds bytes and the getter uses integer division, so 5000 bytes reads
                // as 4 and anything under 1024 reads as 0; the setter stores its value as bytes,
                // so writing 4 and reading back gives 0.
                return size / 1024;
            }
            set
            {
                size = value;
            }
        }

        [Category("Properties"), DefaultValue("(none)"),
        Description("Filename"), ReadOnly(true)]
        public string FileName    // filename
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
            }
        }

        [Category("Properties"), DefaultValue("(none)"),
        Description("Number of nodes"), ReadOnly(true)]
        public int Nodes   //number of nodes int DrawArea1
        {
            get
            {
                return nodes;
            }
            set
            {
                nodes = value;
            }

        }


        public void update(DrawArea drawArea1)
        {
            Nodes = drawArea1.boolNodesList.Count;
        }

        public void saved(string filen) //this is used when a new document is saved
        {
            FileName = filen;
            // FileInfo.Length throws FileNotFoundException when the file is missing; size is
            // stored in bytes, matching the division in Size.
            FileInfo fi = new FileInfo(FileName);
            Date = fi.LastWriteTime;
            size = fi.Length;

        }

        string name = "Untitled";
        string description;
        DateTime date;
        long size;
        int nodes;
        string filename;

        List<BoolNode> boolNodesList = new List<BoolNode>();

    }
}
