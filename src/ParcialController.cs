/*
 * Three MVC actions each read numeric fields from a DATOS model, compute a result and put every
 * value the view needs into ViewBag before returning the view with the same model. Index averages
 * three grades into a pass or fail message, CalculoCompra applies one flat discount to a
 * quantity-times-price total, and CalculoPrecio applies a tiered discount to the same total. No
 * state is shared between actions, so each request recomputes everything from its own bound model.
 */
using System;
using System.Web;
using System.Web.Mvc;

using Parcial4_GalveMex.Models;

namespace Parcial4_GalveMex.Controllers
{
    public class ParcialController : Controller
    {
        // GET: Parcial
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Runs only on a POST whose anti-forgery token matches the one the view issued; the
        /// parameterless Index above serves the empty form.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Index(DATOS obCalculo)
        {
            // Convert turns a null value into 0, while text that is not a number throws
            // FormatException before any ViewBag value is set.
            int codigoEstudiante = Convert.ToInt32(obCalculo.codEstudiante);
            String nombreEstudiante = obCalculo.nomEstudiante;
            String nombreMateria = obCalculo.nomMateria;
            double nota1 = Convert.ToDouble(obCalculo.nota1);
            double nota2 = Convert.ToDouble(obCalculo.nota2);
            double nota3 = Convert.ToDouble(obCalculo.nota3);
            // For grades 3, 4 and 5 the average is exactly 4.0.
            double resultado = (nota1+nota2+nota3)/3;

           
            // The test is strict, so an average of exactly 4.0 takes the failing branch.
            if (resultado > 4)
            {
                String msj = "FELICIDADES!!!\n HA APROBADO LA MATERIA!!";
                
                ViewBag.codEstu = codigoEstudiante;
                ViewBag.nomEstu = nombreEstudiante;
                ViewBag.nomMate = nombreMateria;
                ViewBag.resultado = resultado;
                ViewBag.mensaje = msj;
                
            }

            else
            {
                String msj = "VAYA PARECE QUE NO HA ALCANZANDO LA NOTA SUFICIENTE :(";
                
                ViewBag.codEstu = codigoEstudiante;
                ViewBag.nomEstu = nombreEstudiante;
                ViewBag.nomMate = nombreMateria;
                ViewBag.resultado = resultado;
                ViewBag.mensaje = msj;
            }
            // Handing back the bound model keeps the submitted inputs in the form next to the
            // result.
            return View(obCalculo);
        }

        /// <summary>
        /// With no verb attribute this action answers any request and binds the model from form or
        /// query values.
        /// </summary>
        public ActionResult CalculoCompra(DATOS obCalculo)
        {
            int cantidad = Convert.ToInt32(obCalculo.cantArticulos);
            double precio = Convert.ToDouble(obCalculo.valorUnitario);
            // int times double gives a double, so 5 items at 25000 give a total of 125000.
            double total = cantidad * precio;
           
            // That example exceeds the limit, so the discount is 25000 and the final price is
            // 100000; a total of exactly 100000 gets no discount.
            if (total > 100000)
            {
                double descuento = total * 0.20;
                double final = total - descuento;
                
                ViewBag.cantidad = cantidad;
                ViewBag.precio = precio;
                ViewBag.total = total;
                ViewBag.descuento = descuento;
                ViewBag.final = final;
            }
            
            else
            {
                // Only this branch sets ViewBag.mensaje, so a discounted purchase reaches the view
                // with no message.
                double descuento = 0;
                double final = total - descuento;
                String mensaje = "LA COMPRA NO POSEE DESCUENTO";

                ViewBag.cantidad = cantidad;
                ViewBag.precio = precio;
                ViewBag.total = total;
                ViewBag.descuento = descuento;
                ViewBag.mensaje = mensaje;
                ViewBag.final = final;
            }
            
            
            return View(obCalculo);
        }

        public ActionResult CalculoPrecio(DATOS obCalculo)
        {
            int cantidad = Convert.ToInt32(obCalculo.cantArticulos);
            double precio = Convert.ToDouble(obCalculo.valorUnitario);
            // For example, 3 items at 8000 give 24000, which falls in the 30% bracket: a discount
            // of 7200 and a final price of 16800.
            double total = cantidad * precio;
          
            // A total of exactly 10000 gets no discount; 20000 and 50000 start the 30% and 50%
            // brackets.
            if (total > 10000 && total < 20000)
            {
                double descuento = total * 0.10;
                double final = total - descuento;
                String mensaje = "DESCUENTO DEL 10%";

                ViewBag.cantidad = cantidad;
                ViewBag.precio = precio;
                ViewBag.total = total;
                ViewBag.descuento = descuento;
                ViewBag.mensaje = mensaje;
                ViewBag.final = final;
            }
            
            else if(total >= 20000 && total < 50000)
            {
                double descuento = total * 0.30;
                double final = total - descuento;
                String mensaje = "DESCUENTO DEL 30%";

                ViewBag.cantidad = cantidad;
                ViewBag.precio = precio;
                ViewBag.total = total;
                ViewBag.descuento = descuento;
                ViewBag.final = final;
                ViewBag.mensaje = mensaje;
            }
           
            else if (total >= 50000)
            {
                double descuento = total * 0.50;
                double final = total - descuento;
                String mensaje = "DESCUENTO DEL 50%";

                ViewBag.cantidad = cantidad;
                ViewBag.precio = precio;
                ViewBag.total = total;
                ViewBag.descuento = descuento;
                ViewBag.mensaje = mensaje;
                ViewBag.final = final;
            }
           
           
            
            else
            {
                // Reached for any total up to 10000, including zero and the negative total that a
                // negative quantity produces.
                double descuento = 0;
                double final = total - descuento;
                String mensaje = "LA COMPRA NO POSEE DESCUENTO";

                ViewBag.cantidad = cantidad;
                ViewBag.precio = precio;
                ViewBag.total = total;
                ViewBag.descuento = descuento;
                ViewBag.mensaje = mensaje;
                ViewBag.final = final;
            }
            return View(obCalculo);
        }

    }
    
}
