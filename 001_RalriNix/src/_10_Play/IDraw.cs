/*
 * Two interfaces that take an HP float and an AldeRen.EBrkType.
 */
namespace RalriNix._10_Play {
  interface IDraw {
    void Init(float _hp, AldeRen.EBrkType _type);
    void Draw();
  }

  interface IInit {
    void InitPrm(float _hp, AldeRen.EBrkType _type);
  }
}
