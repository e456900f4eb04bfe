/*
 * Value type pairing an Int32 position with an image reference.
 */
using System;
using LeSkin;
using System.Management;
using System.Drawing;

namespace Obrevo
{
    public struct BSQItem
    {
        public Int32 index;
        /// <summary>
        /// Copies of the struct share this one Image object.
        /// </summary>
        public Image pic;
    }
}
