/*
 * Contract with Update, Draw and Init, each taking no arguments.
 */
namespace RalriNix._08_UI {
  interface IDrawTitle {
    void Update();
    void Draw();
    void Init();
  }
}
