/*
 * Keeps a named list of project strings that can be stored as XML under a "Projects" root, with
 * each entry written as a string element; adding a name that is already there is refused.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace AnimationEditor
{
    [XmlRoot("Projects")]
    public class AnimationEditorProject
    {
        public AnimationEditorProject()
        {
        }
        public AnimationEditorProject(string name)
        {
            this.name = name;
        }
        [XmlElement]
        public string name;
        [XmlElement(Type = typeof(string))]
        public ArrayList project = new ArrayList();
        public bool addPorject(string pro)
        {
            if(this.IsProjectExit(pro))
                return false;
            project.Add(pro);
            return true;
        }

        /// <summary>
        /// Linear scan with exact, case-sensitive string equality, so "A" and "a" count as two
        /// projects.
        /// </summary>
        private bool IsProjectExit(string pro)
        {
            for (int i = 0; i < project.Count; i++)
            {
                if ((project[i] as string) == pro)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
