/*
 * Event arguments that carry a Frm_Photo_FullScreen instance through the read-write FromFullScree
 * property.
 */
using System;
using Com.prinenor.BririLin;

namespace Com.prinenor.BririLin
{
   public  class FullScreenEvent : EventArgs
    {
       private Frm_Photo_FullScreen _FromFullScree;

       public Frm_Photo_FullScreen FromFullScree
       {
           get { return _FromFullScree; }
           set { _FromFullScree = value; }
       }
    }
}
