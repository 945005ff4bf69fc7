/*
 * Keeps an action's frames keyed by unique name and can copy those names into a WinForms ListBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AnimationEditor
{
    public class XAction
    {
        public String name;
        public Dictionary<String, XFrame> frames = new Dictionary<string, XFrame>();

        public XAction()
        {

        }

        /// <summary>
        /// Returns false and keeps the existing frame when the name is taken; a null name throws
        /// from the dictionary.
        /// </summary>
        public bool add(String name, XFrame frame)
        {
            if (frames.ContainsKey(name))
                return false;
            else
                frames.Add(name, frame);
            return true;
        }

        public bool remove(String name)
        {
            // Null or unknown names return false instead of throwing.
            if (name == null || !frames.ContainsKey(name))
                return false;
            else
                frames.Remove(name);
            return true;
        }

        public void update_lb(ListBox lb)
        {
            // Clears first so the box shows only current keys, listed in dictionary enumeration
            // order.
            lb.Items.Clear();
            foreach( KeyValuePair<string, XFrame> kv in frames)
            {
                lb.Items.Add(kv.Key);
            }
        }
    }
}
