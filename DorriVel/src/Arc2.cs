/*
 * Offsets a list of Position points sideways by dis, to the left of the direction of travel when
 * dis is positive. Each inner vertex moves to where its two neighbouring edges meet once both are
 * shifted, found from line equations with Cramer's rule. When those edges are parallel, the vertex
 * is instead pushed perpendicular to its incoming edge. A closed input also joins the last point
 * to the first and solves both wrap vertices this way, while an open input shifts each endpoint
 * perpendicular to its only edge.
 */
using DorriVel.Model;
using System;
using System.Collections.Generic;

namespace DorriVel
{
	internal class Arc2
	{
		/// <summary>
		/// Needs at least two points, since index count - 2 is read on both branches and fewer
		/// makes the list indexer throw. The returned list holds the same Position objects that
		/// were passed in, so the caller's points also receive the new X, Y and R.
		/// </summary>
		public static List<Position> offset_ptarray(List<Position> ptarray, bool closedi, double dis)
		{
			List<Position> list_ptarray_new = new List<Position>();
			List<Position> original = new List<Position>();
			int count = ptarray.Count;
			for (int i = 0; i < count; i++)
			{
				Position item = ptarray[i];
				// Nonzero R values grow by the magnitude of dis whatever its sign; a zero R stays
				// zero.
				if (ptarray[i].R != 0.0)
				{
					item.R += Math.Abs(dis);
				}
				// The snapshot copies only X and Y, which is all the geometry below reads.
				original.Add(new Position { X = item.X, Y = item.Y });
				list_ptarray_new.Add(item);
			}
			// The offsets below read the unmoved coordinates, as the output points are moved in place.
			ptarray = original;
			// Solves vertex i + 1 from edges i→i+1 and i+1→i+2, so vertices 0 and count - 1 are
			// handled after the loop.
			for (int i = 0; i < count - 2; i++)
			{
				Position previous = ptarray[i];
				Position current = ptarray[i + 1];
				Position next = ptarray[i + 2];
				double dy1 = current.Y - previous.Y;
				double dy2 = next.Y - current.Y;
				double negDx1 = -(current.X - previous.X);
				double negDx2 = -(next.X - current.X);
				// (dy, negDx, c) describe the line dy·x + negDx·y + c = 0 through both points;
				// adding dis times the edge length to c moves that line dis units to the left of
				// travel.
				double c1 = previous.Y * (current.X - previous.X) - previous.X * (current.Y - previous.Y);
				double c2 = current.Y * (next.X - current.X) - current.X * (next.Y - current.Y);
				double shiftedC1 = dis * Math.Sqrt(dy1 * dy1 + negDx1 * negDx1) + c1;
				double shiftedC2 = dis * Math.Sqrt(dy2 * dy2 + negDx2 * negDx2) + c2;
				// This is an exact floating-point test: only exactly parallel edges, or a
				// zero-length edge, take the perpendicular-shift branch.
				if (dy1 * negDx2 != dy2 * negDx1)
				{
					Position intersection = new Position();
					// Worked example: previous (0,0), current (10,0), next (10,10) and dis 1 give
					// shifted constants 10 and -90 and a determinant of 100, so the corner moves
					// to (9,1).
					intersection.X = (negDx1 * shiftedC2 - negDx2 * shiftedC1) / (dy1 * negDx2 - dy2 * negDx1);
					intersection.Y = (dy2 * shiftedC1 - dy1 * shiftedC2) / (dy1 * negDx2 - dy2 * negDx1);
					list_ptarray_new[i + 1].X = intersection.X;
					list_ptarray_new[i + 1].Y = intersection.Y;
				}
				else
				{
					// Shifts the vertex perpendicular to the incoming edge. For an edge along +x
					// with dis 2, Y rises by 2.
					double angle = Math.Atan2(current.Y - previous.Y, current.X - previous.X);
					Position shifted = new Position();
					shifted.X = current.X - dis * Math.Sin(angle);
					shifted.Y = current.Y + dis * Math.Cos(angle);
					list_ptarray_new[i + 1].X = shifted.X;
					list_ptarray_new[i + 1].Y = shifted.Y;
				}
			}
			// Only a closed input treats the last and first vertices as corners, because the edge
			// from count - 1 back to 0 exists only then.
			if (closedi)
			{
				// Vertex count - 1 is solved from the edge arriving from count - 2 and the closing
				// edge back to point 0.
				Position beforeLast = ptarray[count - 2];
				Position last = ptarray[count - 1];
				Position first = ptarray[0];
				double dyLast1 = last.Y - beforeLast.Y;
				double dyLast2 = first.Y - last.Y;
				double negDxLast1 = -(last.X - beforeLast.X);
				double negDxLast2 = -(first.X - last.X);
				double cLast1 = beforeLast.Y * (last.X - beforeLast.X) - beforeLast.X * (last.Y - beforeLast.Y);
				double cLast2 = last.Y * (first.X - last.X) - last.X * (first.Y - last.Y);
				double shiftedCLast1 = dis * Math.Sqrt(dyLast1 * dyLast1 + negDxLast1 * negDxLast1) + cLast1;
				double shiftedCLast2 = dis * Math.Sqrt(dyLast2 * dyLast2 + negDxLast2 * negDxLast2) + cLast2;
				if (dyLast1 * negDxLast2 != dyLast2 * negDxLast1)
				{
					Position intersectionLast = new Position();
					intersectionLast.X = (negDxLast1 * shiftedCLast2 - negDxLast2 * shiftedCLast1) / (dyLast1 * negDxLast2 - dyLast2 * negDxLast1);
					intersectionLast.Y = (dyLast2 * shiftedCLast1 - dyLast1 * shiftedCLast2) / (dyLast1 * negDxLast2 - dyLast2 * negDxLast1);
					list_ptarray_new[count - 1].X = intersectionLast.X;
					list_ptarray_new[count - 1].Y = intersectionLast.Y;
				}
				else
				{
					double angle2 = Math.Atan2(last.Y - beforeLast.Y, last.X - beforeLast.X);
					Position shiftedLast = new Position();
					shiftedLast.X = last.X - dis * Math.Sin(angle2);
					shiftedLast.Y = last.Y + dis * Math.Cos(angle2);
					list_ptarray_new[count - 1].X = shiftedLast.X;
					list_ptarray_new[count - 1].Y = shiftedLast.Y;
				}
				// Vertex 0 is solved from the closing edge count-1→0 and the edge 0→1, the same
				// way as any inner corner.
				Position wrapPrevious = ptarray[count - 1];
				Position wrapCurrent = ptarray[0];
				Position wrapNext = ptarray[1];
				double dyFirst1 = wrapCurrent.Y - wrapPrevious.Y;
				double dyFirst2 = wrapNext.Y - wrapCurrent.Y;
				double negDxFirst1 = -(wrapCurrent.X - wrapPrevious.X);
				double negDxFirst2 = -(wrapNext.X - wrapCurrent.X);
				double cFirst1 = wrapPrevious.Y * (wrapCurrent.X - wrapPrevious.X) - wrapPrevious.X * (wrapCurrent.Y - wrapPrevious.Y);
				double cFirst2 = wrapCurrent.Y * (wrapNext.X - wrapCurrent.X) - wrapCurrent.X * (wrapNext.Y - wrapCurrent.Y);
				double shiftedCFirst1 = dis * Math.Sqrt(dyFirst1 * dyFirst1 + negDxFirst1 * negDxFirst1) + cFirst1;
				double shiftedCFirst2 = dis * Math.Sqrt(dyFirst2 * dyFirst2 + negDxFirst2 * negDxFirst2) + cFirst2;
				if (dyFirst1 * negDxFirst2 != dyFirst2 * negDxFirst1)
				{
					Position intersectionFirst = new Position();
					intersectionFirst.X = (negDxFirst1 * shiftedCFirst2 - negDxFirst2 * shiftedCFirst1) / (dyFirst1 * negDxFirst2 - dyFirst2 * negDxFirst1);
					intersectionFirst.Y = (dyFirst2 * shiftedCFirst1 - dyFirst1 * shiftedCFirst2) / (dyFirst1 * negDxFirst2 - dyFirst2 * negDxFirst1);
					list_ptarray_new[0].X = intersectionFirst.X;
					list_ptarray_new[0].Y = intersectionFirst.Y;
				}
				else
				{
					double angle3 = Math.Atan2(wrapCurrent.Y - wrapPrevious.Y, wrapCurrent.X - wrapPrevious.X);
					Position shiftedFirst = new Position();
					shiftedFirst.X = wrapCurrent.X - dis * Math.Sin(angle3);
					shiftedFirst.Y = wrapCurrent.Y + dis * Math.Cos(angle3);
					list_ptarray_new[0].X = shiftedFirst.X;
					list_ptarray_new[0].Y = shiftedFirst.Y;
				}
			}
			else
			{
				Position neighbour = ptarray[count - 2];
				Position endPoint = ptarray[count - 1];
				// The angle runs from the end back toward its neighbour, and adding (sin, -cos) of
				// that reversed direction gives the same left-of-travel shift used elsewhere.
				double angle4 = Math.Atan2(neighbour.Y - endPoint.Y, neighbour.X - endPoint.X);
				Position shiftedEnd = new Position();
				shiftedEnd.X = endPoint.X + dis * Math.Sin(angle4);
				shiftedEnd.Y = endPoint.Y - dis * Math.Cos(angle4);
				list_ptarray_new[count - 1].X = shiftedEnd.X;
				list_ptarray_new[count - 1].Y = shiftedEnd.Y;
				neighbour = ptarray[1];
				endPoint = ptarray[0];
				// For the start, the direction runs from point 1 back to point 0, so the same
				// formula again shifts it to the left of travel from 0 to 1.
				double angle5 = Math.Atan2(endPoint.Y - neighbour.Y, endPoint.X - neighbour.X);
				Position shiftedStart = new Position();
				shiftedStart.X = endPoint.X + dis * Math.Sin(angle5);
				shiftedStart.Y = endPoint.Y - dis * Math.Cos(angle5);
				list_ptarray_new[0].X = shiftedStart.X;
				list_ptarray_new[0].Y = shiftedStart.Y;
			}
			return list_ptarray_new;
		}
	}
}
