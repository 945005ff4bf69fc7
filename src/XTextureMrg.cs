/*
 * Single shared cache of textures keyed by name. The first request for a name creates the texture
 * with the GL control stored at that moment, so setOpenglContext must run before it. Later
 * requests for the same name return the cached object.
 */
using System.Collections.Generic;

namespace AnimationEditor
{
    class XTextureMrg
    {
        public XTextureMrg()
        {
        }
        static XTextureMrg instance = null;
        OpenGLBase openglContext;
       Dictionary<string, XTexture2D> dic_texture = new Dictionary<string, XTexture2D>();

        /// <summary>
        /// Created on first use without any locking, so every caller on the UI thread gets the same
        /// instance.
        /// </summary>
        public static XTextureMrg getInstance()
        {
            if (instance == null)
            {
                instance = new XTextureMrg();
            }
            return instance;
        }
        public void setOpenglContext(OpenGLBase ogb)
        {
            openglContext = ogb;
        }

        public XTexture2D getTexture(string name)
        {
            if (dic_texture.ContainsKey(name))
            {
                return dic_texture[name];
            }
            else
            {
                XTexture2D xtex = new XTexture2D(name, openglContext);
                dic_texture.Add(name, xtex);
                return xtex;
            }
        }

    }
}
