<%@ Application Inherits="Parcial4_GalveMex.MvcApplication" Language="C#" %>
