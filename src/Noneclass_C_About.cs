/*
 * Methods object for the None C_About instance: every override has an empty body or returns an
 * empty string or false, so calls through it do no work.
 */
using AL4;

namespace EvviTor
{
public class Noneclass_C_About : Methods_C_About
{

  public  Noneclass_C_About     (C_About obj_this)
    :base                            (obj_this)
  {
  } // constructors

  public override void Erase()
  {
  }

  public override void M_before_CONSTRUCT()
  {
  }

  public override void M_after_CONSTRUCT()
  {
  }

  public override string M_portion_in_q(string X_s)
  {
    return "";
  }

  public override string M_extract_topic(string X_h, long X_i, AL4.ArrayStr X_hist)
  {
    return "";
  }

  public override void M_click()
  {
  }

  public override void M_mouse_up()
  {
  }

  public override void M_paint()
  {
  }

  public override bool M_hidden_control()
  {
    return false;
  }

}//Noneclass_C_About

}
