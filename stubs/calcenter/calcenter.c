/* Stands in for calcenter.dll, the native point-transform library that ScenseBase.cal P/Invokes
   (Scale, Angle, translation; stdcall on Windows, plain C calls here). Built by calcenter.targets
   into libcalcenter.so. Angles are radians and rotate the way GDI+ RotateTransform does in the
   scene's Y-down coordinates. */

#include <math.h>

/* scale (outx, outy) about (centerx, centery) */
void Scale(float centerx, float centery, float scalex, float scaley, float *outx, float *outy)
{
    *outx = centerx + (*outx - centerx) * scalex;
    *outy = centery + (*outy - centery) * scaley;
}

/* rotate (outx, outy) about (centerx, centery) by angle */
void Angle(float centerx, float centery, float angle, float *outx, float *outy)
{
    double dx = *outx - centerx;
    double dy = *outy - centery;
    double c = cos(angle);
    double s = sin(angle);
    *outx = (float)(centerx + dx * c - dy * s);
    *outy = (float)(centery + dx * s + dy * c);
}

/* move (outx, outy) by (centerx, centery) */
void translation(float centerx, float centery, float *outx, float *outy)
{
    *outx += centerx;
    *outy += centery;
}
