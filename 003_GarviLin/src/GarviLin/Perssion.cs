/*
 * Plain data holder with a Tittle, an Info text and an Issystem flag, each a read/write property
 * over its own backing field with no checks.
 */
namespace GarviLin
{
   public class Perssion
    {
       private string tittle;

       public string Tittle
       {
           get { return tittle; }
           set { tittle = value; }
       }
       private string info;

       public string Info
       {
           get { return info; }
           set { info = value; }
       }
       private bool issystem;

       public bool Issystem
       {
           get { return issystem; }
           set { issystem = value; }
       }
       
   }
}
